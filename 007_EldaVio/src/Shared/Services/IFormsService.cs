using System;
using System.Collections.Generic;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;

namespace EldaVio.Shared.Services
{
    public interface IFormsService
    {
        List<Form> GetFormsForTaskFormFillByCatalogItems(DataModels.DatabaseTables.Task task, OutboxItem savedEntry, bool showUnPublished);

        List<Form> GetForms(EntryType entryType, bool showUnPublished, Guid typeRelatedFilterGuid = new Guid(), bool orderByName = true);

        Form GetFormForAddCatalogItem(bool showUnPublished, Guid typeRelatedFilterGuid = new Guid());

        void GetChild(Form form, string child);

        List<FormField> GetFormFields(Guid formGuid, Guid parentFormFieldGuid);

        Form GetForm(Guid formGuid);

        Form GetForm(Guid formGuid, bool showUnPublished);

        Form GetForm(bool showUnPublished, EntryType entryType);

        Form GetForm(String code);
    }
}
