using EldaVio.Shared.Enums;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace EldaVio.Shared.DataModels.DatabaseTables.Forms
{
    /// <summary>
    /// A form the employee fills; its fields point at it through FormGuid and its links say for
    /// which entries it is offered.
    /// </summary>
    public class Form
    {
        public Form()
        {
        }

        /// <summary>
        /// Copies the columns and the loaded relationships of another form.
        /// </summary>
        public Form(Form form)
        {
            Guid = form.Guid;
            Code = form.Code;
            Name = form.Name;
            Description = form.Description;
            Status = form.Status;
            Flags = form.Flags;
            CategoryGuid = form.CategoryGuid;
            AutoActivateFieldId = form.AutoActivateFieldId;
            FormCategory = form.FormCategory;
            FormFields = form.FormFields;
            FormLinks = form.FormLinks;
        }

        public Form(Guid guid, string code, string name, string description, int status, int flags, Guid categoryGuid,
            string autoActivateFieldId)
        {
            Guid = guid;
            Code = code;
            Name = name;
            Description = description;
            Status = (FormStatus)status;
            Flags = (FormFlags)flags;
            CategoryGuid = categoryGuid;
            AutoActivateFieldId = autoActivateFieldId;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public FormStatus Status { get; set; }

        public FormFlags Flags { get; set; }

        [ForeignKey(typeof(FormCategory))]
        public Guid CategoryGuid { get; set; }

        /// <summary>
        /// The ID of the field to open as the form opens.
        /// </summary>
        public string AutoActivateFieldId { get; set; }

        [ManyToOne]
        public FormCategory FormCategory { get; set; }

        /// <summary>
        /// All fields of the form, table columns included; filled by the with-children reads.
        /// </summary>
        [OneToMany]
        public List<FormField> FormFields { get; set; }

        [OneToMany]
        public List<FormLink> FormLinks { get; set; }

        /// <summary>
        /// The form's name and description as a list row shows them.
        /// </summary>
        [Ignore]
        public string DisplayRow1 => Name;

        [Ignore]
        public string DisplayRow2 => Description;

        /// <summary>
        /// True when any bit of the mask is set.
        /// </summary>
        public bool CheckFlag(FormFlags flagToCheck)
        {
            return (Flags & flagToCheck) > 0;
        }
    }
}
