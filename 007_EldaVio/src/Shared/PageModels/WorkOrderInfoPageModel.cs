/*
 * Turns one work order into an ordered list of label and value rows for an information page, built
 * once in the constructor. Fixed fields come first, then up to twenty user data fields labelled
 * from configuration, then a task heading followed by one row per task. Optional fields appear
 * only when non-empty. Each task row carries an action that opens that task's own info page
 * modally.
 */
using System;
using System.Collections.ObjectModel;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Services;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
    public class WorkOrderInfoPageModel : BasePageModel
    {

        #region Variables

        private ObservableCollection<InfoItem> _workOrderInfoItems;

        /// <summary>
        /// Raises a change notification only when a different collection is assigned. Adding rows
        /// raises the collection's own change events instead.
        /// </summary>
        public ObservableCollection<InfoItem> WorkOrderInfoItems { get => _workOrderInfoItems; set { if (Equals(_workOrderInfoItems, value)) return; _workOrderInfoItems = value; OnPropertyChanged(); } }

        private readonly INavigation _navigation;

        #endregion

        #region Constructors

        /// <summary>
        /// Expects a non-null work order. Its fields are read only here, so later changes to it are
        /// not reflected in the rows.
        /// </summary>
        public WorkOrderInfoPageModel(INavigation navigation, WorkOrder workOrder)
        {
            _navigation = navigation;
            // The collection must exist before BuildWorkOrderInfoItems runs, because that method
            // adds to it rather than assigning it.
            WorkOrderInfoItems = new ObservableCollection<InfoItem>();

            //Create list to be shown on info page
            BuildWorkOrderInfoItems(workOrder);
        }
        #endregion

        /// <summary>
        /// Row order follows the order of the Add calls below. Number, description and both dates
        /// are always added. Every other field is added only when it is not null or empty, so a
        /// work order with no customer shows no customer row.
        /// </summary>
        void BuildWorkOrderInfoItems(WorkOrder workOrder)
        {
            // The interpolation turns Number into text, whatever its type.
            WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Strings.WorkOrderNumber, $"{workOrder.Number}"));
            WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Strings.Description, workOrder.Description));
            // The null-conditional guard also skips the row when the work order has no type at
            // all.
            if (!string.IsNullOrEmpty(workOrder.WorkOrderType?.Name)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Strings.Type, workOrder.WorkOrderType.Name));
            if (!string.IsNullOrEmpty(workOrder.CustomerName)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Strings.CustomerName, workOrder.CustomerName));
            if (!string.IsNullOrEmpty(workOrder.Address)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Strings.Address, workOrder.Address));
            // Dates are shown as short dates in the current culture, without a time.
            WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Strings.StartDate, $"{workOrder.StartDate.ToShortDateString()}"));
            WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Strings.DueDate, $"{workOrder.DueDate.ToShortDateString()}"));
            if (!string.IsNullOrEmpty(workOrder.EmployeeName)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Strings.EmployeeName, workOrder.EmployeeName));
            if (!string.IsNullOrEmpty(workOrder.Notes)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Strings.Notes, workOrder.Notes));

            // Each DataN field uses label index N-1, so Data3 takes WorkOrderUserDataLabels[2].
            // The label collection must have an entry for every index whose field is non-empty, up
            // to twenty.
            if (!string.IsNullOrEmpty(workOrder.Data1)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[0], workOrder.Data1));
            if (!string.IsNullOrEmpty(workOrder.Data2)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[1], workOrder.Data2));
            if (!string.IsNullOrEmpty(workOrder.Data3)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[2], workOrder.Data3));
            if (!string.IsNullOrEmpty(workOrder.Data4)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[3], workOrder.Data4));
            if (!string.IsNullOrEmpty(workOrder.Data5)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[4], workOrder.Data5));
            if (!string.IsNullOrEmpty(workOrder.Data6)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[5], workOrder.Data6));
            if (!string.IsNullOrEmpty(workOrder.Data7)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[6], workOrder.Data7));
            if (!string.IsNullOrEmpty(workOrder.Data8)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[7], workOrder.Data8));
            if (!string.IsNullOrEmpty(workOrder.Data9)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[8], workOrder.Data9));
            if (!string.IsNullOrEmpty(workOrder.Data10)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[9], workOrder.Data10));
            if (!string.IsNullOrEmpty(workOrder.Data11)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[10], workOrder.Data11));
            if (!string.IsNullOrEmpty(workOrder.Data12)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[11], workOrder.Data12));
            if (!string.IsNullOrEmpty(workOrder.Data13)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[12], workOrder.Data13));
            if (!string.IsNullOrEmpty(workOrder.Data14)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[13], workOrder.Data14));
            if (!string.IsNullOrEmpty(workOrder.Data15)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[14], workOrder.Data15));
            if (!string.IsNullOrEmpty(workOrder.Data16)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[15], workOrder.Data16));
            if (!string.IsNullOrEmpty(workOrder.Data17)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[16], workOrder.Data17));
            if (!string.IsNullOrEmpty(workOrder.Data18)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[17], workOrder.Data18));
            if (!string.IsNullOrEmpty(workOrder.Data19)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[18], workOrder.Data19));
            if (!string.IsNullOrEmpty(workOrder.Data20)) WorkOrderInfoItems.Add(new InfoItem(InfoItemType.General, Config.WorkOrderUserDataLabels[19], workOrder.Data20));

            // A null task list adds nothing, while an empty list still adds the Tasks heading with
            // no rows under it.
            if (workOrder.Tasks != null)
            {
                WorkOrderInfoItems.Add(new InfoItem(InfoItemType.Label, Strings.Tasks));
                foreach (var task in workOrder.Tasks)
                {
                    // Each row shows the task's description and number. The foreach variable is
                    // fresh on each iteration, so each action opens its own task rather than the
                    // last one.
                    WorkOrderInfoItems.Add(new InfoItem(InfoItemType.MoreInfo, task.Description, task.Number, new Action(async () =>
                    {
                        await _navigation.PushModalAsyncSingle(new TaskInfoPageX1(task));
                    })));
                }
            }
        }
    }
}
