/*
 * Routes taps from the task list's menus to shared handlers elsewhere in this partial class. Each
 * per-task tap method pairs its task with a fixed TaskCommands value and awaits OnCommandTapped,
 * so a new menu action needs only a new command value and a one-line forwarder. Additional-info,
 * file and grouping taps go to their own handlers instead. Two helpers match sub-menu keys to menu
 * items and attach a work order to a task.
 */
using EldaVio.Models;
using System;
using System.Collections.Generic;
using EldaVio.Shared.DataModels;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using EldaVio.Views;
using EldaVio.Globals;
using EldaVio.AutofacModule;
using EldaVio.Services.Media.Abstraction;
using EldaVio.Services.CustomerService.Abstraction;
using EldaVio.Services.BarcodeService.Abstraction;
using EldaVio.Services.Authentication.Abstraction;
using EldaVio.Services.SmartFormService.Abstraction;
using EldaVio.Services.InvoiceService.Abstraction;
using EldaVio.Services.DataService.Abstraction;
using EldaVio.Services.HTTP.Abstraction;
using System.Threading.Tasks;
using EldaVio.Shared.Enums;
using static EldaVio.Helpers.ControlsHelper;
using EldaVio.Helpers;
using Xamarin.Essentials;
using Plugin.Connectivity;
using EldaVio.Services.Notification.Abstraction;
using EldaVio.Services.Notification.Tasks_Service;
using Xamarin.Forms;
using EldaVio.Shared.DataModels.APITransferObject;
using EldaVio.Models.JsonModels.Attributes;
using EldaVio.Shared.Globals;
using Syncfusion.Data.Extensions;
using EldaVio.Helpers.TaskExtensionMethods;
using EldaVio.Services.BackgroundTaskService.Abstraction;
using EldaVio.Services;

namespace EldaVio.Shared.PageModels
{
    public partial class TasksPageModelX1 : BasePageModel
    {
        /// <summary>
        /// Public, unlike the other forwarders. Because it is async void, a caller cannot await it
        /// and gets control back at the first await.
        /// </summary>
        public async void RescheduleTappedAsync(EldaVio.Shared.DataModels.DatabaseTables.Task task)
        {
            await OnCommandTapped(TaskCommands.RescheduleTaskRequest, task);
        }

        private async void Custom1TappedAsync(EldaVio.Shared.DataModels.DatabaseTables.Task task)
        {
            await OnCommandTapped(TaskCommands.Custom1, task);
        }

        private async void Custom2TappedAsync(EldaVio.Shared.DataModels.DatabaseTables.Task task)
        {
            await OnCommandTapped(TaskCommands.Custom2, task);
        }

        private async void Custom3TappedAsync(EldaVio.Shared.DataModels.DatabaseTables.Task task)
        {
            await OnCommandTapped(TaskCommands.Custom3, task);
        }

        private async void Custom4TappedAsync(EldaVio.Shared.DataModels.DatabaseTables.Task task)
        {
            await OnCommandTapped(TaskCommands.Custom4, task);
        }

        private async void FormFillTappedAsync(EldaVio.Shared.DataModels.DatabaseTables.Task task)
        {
            await OnCommandTapped(TaskCommands.FormFill, task);
        }

        private async void ReassignTappedAsync(EldaVio.Shared.DataModels.DatabaseTables.Task task)
        {
            await OnCommandTapped(TaskCommands.Reassign, task);
        }

        private async void CustomerVisitsTappedAsync(EldaVio.Shared.DataModels.DatabaseTables.Task task)
        {
            await OnCommandTapped(TaskCommands.CustomerVisits, task);
        }

        private async void ReassignToMeTappedAsync(EldaVio.Shared.DataModels.DatabaseTables.Task task)
        {
            await OnCommandTapped(TaskCommands.ReassignToMe, task);
        }

        /// <summary>
        /// Compares the key's text before the first '|' with the item's title, ordinally and
        /// case-sensitively. For a key "Details|A", an item titled "Details" matches only when
        /// NeedToDisplaySubMenu is true. A key without '|' makes IndexOf return -1, and Substring
        /// then throws ArgumentOutOfRangeException, so every key must contain the separator.
        /// </summary>
        private bool IsSubMenuItemOf(MyMenuItem menuItem, KeyValuePair<string, List<Tuple<string, string, string>>> pair)
        {
            return string.Equals(menuItem.Title, pair.Key.Substring(0, pair.Key.IndexOf('|'))) && menuItem.NeedToDisplaySubMenu;
        }

        private async void AdditionalInfoTappedAsync(KeyValuePair<string, List<Tuple<string, string, string>>> pair)
        {
            await OnAdditionalInfoClick(pair.Key, pair.Value);
        }

        private async void TaskFileTappedAsync(EldaVio.Shared.DataModels.DatabaseTables.Task task, EldaVio.Shared.DataModels.DatabaseTables.TaskFile taskFile)
        {
            // Only the task's Guid is passed on, so task must not be null; the file object is
            // passed whole.
            await OnTaskFileClick(task.Guid, taskFile);
        }

        private async void ExternalFileTappedAsync(EldaVio.Shared.DataModels.DatabaseTables.Task task, ExternalFile externalFile)
        {
            await OnExternalFileClick(task.Guid, externalFile);
        }

        private async void GroupByTaskTypeTappedAsync(int level)
        {
            // The level passes through unchanged with the task-type grouping key.
            await ChangeGroupTasksByAndRefreshTasksList(GroupTaskByString.TaskType, true, level);
        }

        /// <summary>
        /// A WorkOrderID of 0 marks a task with no work order. In that case no lookup is made and
        /// task.WorkOrder keeps whatever value it already had.
        /// </summary>
        private void LoadWorkOrder(EldaVio.Shared.DataModels.DatabaseTables.Task task)
        {
            if (task.WorkOrderID != 0)
            {
                task.WorkOrder = _workOrdersService.GetWorkOrderForDisplay(task.WorkOrderID);
            }
        }
    }
}
