using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter FormLinks. A narrowing a filter does not name must be unset on the link: TypeIs gives
    /// only the links that apply to every entry and object of the type, and the longer filters
    /// give the links narrowed exactly as named. Links that wait for a saved entry are left to the
    /// IsTaskFormFill filters.
    /// </summary>
    public class FormLinkSpecification
    {
        public static Expression<Func<FormLink, bool>> TypeIs(FormLinkType type)
        {
            return formLink => formLink.Type == type
                               && formLink.SpecificEntryType == null
                               && formLink.TypeRelatedFilterGuid == Guid.Empty
                               && formLink.OnlyIfClientHasSavedEntryOfType == null;
        }

        public static Expression<Func<FormLink, bool>> TypeIsAndEntryTypeIs(FormLinkType type, EntryType entryType)
        {
            EntryType? specificEntryType = entryType;
            return formLink => formLink.Type == type
                               && formLink.SpecificEntryType == specificEntryType
                               && formLink.TypeRelatedFilterGuid == Guid.Empty
                               && formLink.OnlyIfClientHasSavedEntryOfType == null;
        }

        public static Expression<Func<FormLink, bool>> TypeIsAndTypeRelatedFilterGuidIs(FormLinkType type, Guid typeRelatedFilterGuid)
        {
            return formLink => formLink.Type == type
                               && formLink.SpecificEntryType == null
                               && formLink.TypeRelatedFilterGuid == typeRelatedFilterGuid
                               && formLink.OnlyIfClientHasSavedEntryOfType == null;
        }

        public static Expression<Func<FormLink, bool>> TypeIsAndEntryTypeIsAndTypeRelatedFilterGuidIs(FormLinkType type, EntryType entryType, Guid typeRelatedFilterGuid)
        {
            EntryType? specificEntryType = entryType;
            return formLink => formLink.Type == type
                               && formLink.SpecificEntryType == specificEntryType
                               && formLink.TypeRelatedFilterGuid == typeRelatedFilterGuid
                               && formLink.OnlyIfClientHasSavedEntryOfType == null;
        }

        /// <summary>
        /// Task form-fill links offered once the client has saved an entry of savedEntryType, for
        /// every task type.
        /// </summary>
        public static Expression<Func<FormLink, bool>> IsTaskFormFillAndSavedEntryTypeIs(EntryType savedEntryType)
        {
            EntryType? taskFormFill = EntryType.TaskFormFill;
            EntryType? savedEntry = savedEntryType;
            return formLink => formLink.Type == FormLinkType.Task
                               && formLink.SpecificEntryType == taskFormFill
                               && formLink.OnlyIfClientHasSavedEntryOfType == savedEntry
                               && formLink.TypeRelatedFilterGuid == Guid.Empty;
        }

        public static Expression<Func<FormLink, bool>> IsTaskFormFillAndSavedEntryTypeIsAndTypeRelatedFilterGuidIs(EntryType savedEntryType, Guid typeRelatedFilterGuid)
        {
            EntryType? taskFormFill = EntryType.TaskFormFill;
            EntryType? savedEntry = savedEntryType;
            return formLink => formLink.Type == FormLinkType.Task
                               && formLink.SpecificEntryType == taskFormFill
                               && formLink.OnlyIfClientHasSavedEntryOfType == savedEntry
                               && formLink.TypeRelatedFilterGuid == typeRelatedFilterGuid;
        }
    }
}
