using System;
using System.Collections.Generic;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.Services
{
    public interface IOutboxService
    {
        /// <summary>
        /// Stores the entry in the outbox and, when it is ReadyToSend, starts sending the queue.
        /// With progressDialog the call returns only after that send, for callers that show
        /// progress.
        /// </summary>
        void Insert(ref OutboxItem outboxItem, bool updateLocation = true, bool progressDialog = false, bool notifyPropertyChanged = true, bool generateSubmisionCodes = true, bool save = true);

        void Update(ref OutboxItem outboxItem, bool updateLocation);

        void Delete(Guid guid);

        OutboxItem GetWithoutChildren(Guid guid);

        List<OutboxItem> GetSavedForms();

        List<OutboxItem> GetSentItems();

        void DeleteAllSentItems();

        OutboxItem GetLastSavedByTaskNum(string taskNum);

        OutboxItem GetLastSavedByTaskNumAndEntryType(string taskNum, EntryType entryType);

        System.Threading.Tasks.Task<OutboxItem> GetOutboxItemFromPreviousTaskFormFill(Task task, Form form);

        System.Threading.Tasks.Task<OutboxItem> GetOutboxItemFromPreviousSentForReviewSavedForm(Task task);

        List<string> GetOutboxItemFormsGuid();

        void DeleteAllInProgressOutboxItems(string taskNum);

        /// <summary>
        /// Sends the ReadyToSend entries in queue order and stops at the first one the server does
        /// not accept, so later entries never overtake it. True when the queue was emptied.
        /// </summary>
        System.Threading.Tasks.Task<bool> SendAllOutboxItemsToServer(bool waitIfRunning = true);

        bool SendOutboxItemFilesToServer(Guid outboxItemGuid);

        bool IsRunning();
    }
}
