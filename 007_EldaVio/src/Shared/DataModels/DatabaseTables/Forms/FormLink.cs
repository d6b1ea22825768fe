using EldaVio.Shared.Enums;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables.Forms
{
    /// <summary>
    /// Offers a form for an object of the given Type (task, task item, attendance, bid ...). The
    /// link can be narrowed to one entry type (SpecificEntryType), to a related object such as a
    /// task type (TypeRelatedFilterGuid) and to clients who saved an entry of a type, with a
    /// catalog item; an unset narrowing applies to all.
    /// </summary>
    public class FormLink
    {
        public FormLink()
        {
        }

        public FormLink(Guid guid, Guid formGuid, int type, EntryType? specificEntryType, Guid typeRelatedFilterGuid,
            Guid objectGuid, int objectType, EntryType? onlyIfClientHasSavedEntryOfType,
            Guid onlyIfClientHasSavedEntryOfTypeWithCatalogItemGuid)
        {
            Guid = guid;
            FormGuid = formGuid;
            Type = (FormLinkType)type;
            SpecificEntryType = specificEntryType;
            TypeRelatedFilterGuid = typeRelatedFilterGuid;
            ObjectGuid = objectGuid;
            ObjectType = (ObjectType)objectType;
            OnlyIfClientHasSavedEntryOfType = onlyIfClientHasSavedEntryOfType;
            OnlyIfClientHasSavedEntryOfTypeWithCatalogItemGuid = onlyIfClientHasSavedEntryOfTypeWithCatalogItemGuid;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        [ForeignKey(typeof(Form))]
        public Guid FormGuid { get; set; }

        public FormLinkType Type { get; set; }

        public EntryType? SpecificEntryType { get; set; }

        public Guid TypeRelatedFilterGuid { get; set; }

        /// <summary>
        /// Who the link is for: the whole company, a group or one employee.
        /// </summary>
        public Guid ObjectGuid { get; set; }

        public ObjectType ObjectType { get; set; }

        public EntryType? OnlyIfClientHasSavedEntryOfType { get; set; }

        public Guid OnlyIfClientHasSavedEntryOfTypeWithCatalogItemGuid { get; set; }
    }
}
