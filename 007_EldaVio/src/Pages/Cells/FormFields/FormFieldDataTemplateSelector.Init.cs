using System;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services;
using Xamarin.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Pages.Cells.FormFields
{
    public partial class FormFieldDataTemplateSelector
    {
        /// <summary>
        /// Prepares a field for the rows this selector lays out (see FormFieldToSend.Init), with the
        /// selector's outbox item. A catalog item's field that starts from "[Token]" text takes the
        /// item's values for its tokens.
        /// </summary>
        public FormFieldToSend FFTSInit(FormFieldToSend ffts, INavigation navigation, Action<FormFieldToSend> valueChangedAction = null, CatalogItem catalogItem = null, Task task = null)
        {
            ffts.Init(navigation,
                IOCContainer.Container.Resolve<IFormsService>(),
                IOCContainer.Container.Resolve<IEmployeesService>(),
                IOCContainer.Container.Resolve<ITasksService>(),
                onValueChanged: valueChangedAction,
                task: task,
                outboxItem: OutboxItem);

            if (catalogItem != null && string.IsNullOrEmpty(ffts.Value) && !string.IsNullOrEmpty(ffts.InitialValueString) && ffts.InitialValueString.Contains("["))
            {
                ffts.Value = catalogItem.GetStringByToken(ffts.InitialValueString);
            }

            return ffts;
        }
    }
}
