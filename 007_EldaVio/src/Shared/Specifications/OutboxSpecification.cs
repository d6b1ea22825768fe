/*
 * Builds reusable predicates over outbox items as expression trees, so callers can hand them to a
 * query provider or compile them. Most filters split items by Status: InProgress marks a saved,
 * unsent item, and any other status counts as sent. So a "Saved" filter and its "Sent" twin differ
 * only in that test. Further conditions narrow the match by task number, entry type or form guid.
 */
using System;
using System.Linq.Expressions;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;

namespace EldaVio.Shared.Specifications
{
    public class OutboxSpecification
    {
        public static Expression<Func<OutboxItem, bool>> GuidIs(Guid guid)
        {
            return outbox => outbox.Guid.Equals(guid);
        }

        /// <summary>
        /// Matches on GuidForServer, a separate property from Guid, so an item found by one id need
        /// not match the other.
        /// </summary>
        public static Expression<Func<OutboxItem, bool>> GuidForServerIs(Guid guid)
        {
            return outbox => outbox.GuidForServer.Equals(guid);
        }

        public static Expression<Func<OutboxItem, bool>> ReadyToSend()
        {
            return outbox => outbox.Status == OutboxItemStatus.ReadyToSend;
        }

        /// <summary>
        /// Treats every item whose status is not InProgress as sent, then drops seven entry types
        /// so they never appear in this list: location responses, the app and mobile-app on and off
        /// switches, task creation and task reassignment.
        /// </summary>
        public static Expression<Func<OutboxItem, bool>> SentItems()
        {
            return outbox => outbox.Status != OutboxItemStatus.InProgress
                             & outbox.EntryType != EntryType.LocationResponse
                             & outbox.EntryType != EntryType.TurnAppOn
                             & outbox.EntryType != EntryType.TurnAppOff
                             & outbox.EntryType != EntryType.TurnMobileAppOn
                             & outbox.EntryType != EntryType.TurnMobileAppOff
                             & outbox.EntryType != EntryType.CreateTask
                             & outbox.EntryType != EntryType.ReassignTask;
        }

        /// <summary>
        /// Matches only saved items that are form fills, either plain or task-bound; a saved
        /// CloseTask item is picked by CloseTaskSavedForms instead.
        /// </summary>
        public static Expression<Func<OutboxItem, bool>> SavedForms()
        {
            return outbox => outbox.Status == OutboxItemStatus.InProgress
                             & (outbox.EntryType == EntryType.FormFilled | outbox.EntryType == EntryType.TaskFormFill);
        }
        
        public static Expression<Func<OutboxItem, bool>> CloseTaskSavedForms()
        {
            return outbox => outbox.Status == OutboxItemStatus.InProgress
                             & outbox.EntryType == EntryType.CloseTask;
        }

        /// <summary>
        /// Uses the same task and entry-type tests as SavedForReview with the status test reversed,
        /// so for one task number the two never return the same item.
        /// </summary>
        public static Expression<Func<OutboxItem, bool>> SentForReview(string taskNum)
        {
            return outbox => outbox.Status != OutboxItemStatus.InProgress
                             & outbox.EntryType == EntryType.ReadyForReview
                             & outbox.TaskNum.Equals(taskNum);
        }

        public static Expression<Func<OutboxItem, bool>> SavedForReview(string taskNum)
        {
            return outbox => outbox.Status == OutboxItemStatus.InProgress
                             & outbox.EntryType == EntryType.ReadyForReview
                             & outbox.TaskNum.Equals(taskNum);
        }

        /// <summary>
        /// The predicate itself selects every matching in-progress item and imposes no order or
        /// limit.
        /// </summary>
        public static Expression<Func<OutboxItem, bool>> LastSavedByTaskNumAndEntryTypeIs(string taskNum, EntryType entryType)
        {
            return outbox => outbox.Status == OutboxItemStatus.InProgress
                && outbox.TaskNum.Equals(taskNum)
                && outbox.EntryType == entryType;
        }


        public static Expression<Func<OutboxItem, bool>> LastSavedByTaskNum(string taskNum)
        {
            return outbox => outbox.Status == OutboxItemStatus.InProgress
                && outbox.TaskNum.Equals(taskNum);
        }

        public static Expression<Func<OutboxItem, bool>> LastSavedByTaskNumAndEntryTypeIsAndFormGuidIs(string taskNum, EntryType entryType, Guid formGuid)
        {
            return outbox => outbox.Status == OutboxItemStatus.InProgress
                && outbox.TaskNum.Equals(taskNum)
                && outbox.EntryType == entryType
                && outbox.FormGuid == formGuid;

        }

        /// <summary>
        /// Differs from the method above only in the status test, any status other than InProgress,
        /// so it finds sent rather than saved copies of the same form.
        /// </summary>
        public static Expression<Func<OutboxItem, bool>> LastSentByTaskNumAndEntryTypeIsAndFormGuidIs(string taskNum, EntryType entryType, Guid formGuid)
        {
            return outbox => outbox.Status != OutboxItemStatus.InProgress
                && outbox.TaskNum.Equals(taskNum)
                && outbox.EntryType == entryType
                && outbox.FormGuid == formGuid;

        }

        /// <summary>
        /// Uses the same condition as LastSavedByTaskNum: every in-progress item for the task,
        /// whatever its entry type.
        /// </summary>
        public static Expression<Func<OutboxItem, bool>> InProgressAndTaskNumIs(string taskNum)
        {
            return outbox => outbox.Status == OutboxItemStatus.InProgress
                             && outbox.TaskNum.Equals(taskNum);
        }
    }
}
