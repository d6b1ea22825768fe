/*
 * Builds the task page's menu and refreshes its dashboard counters from a list of tasks. The
 * counters come from status counts over the supplied tasks, but the closed-today figure comes from
 * MyUtils instead. When a status filter has just changed, only the counter for that status is
 * updated. The menu is rebuilt as a fresh collection. Its entries depend on PageModelType, on
 * Config permissions, modules and settings, and on the page's current grouped, sorted and
 * closed-or-not-done state. Each entry's action changes that state and refreshes the list, opens a
 * page, or sends a MessagingCenter message that shows a submenu.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using EldaVio.Extensions;
using EldaVio.Globals;
using EldaVio.Shared.Converters;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Entities;
using EldaVio.Shared.Enums;
using EldaVio.Helpers;
using EldaVio.Shared.Globals;
using EldaVio.Managers;
using EldaVio.Pages;
using EldaVio.Shared.Helpers;
using EldaVio.Shared.Services;
using Syncfusion.DataSource;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfListView.XForms;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
    public partial class TasksPageModelX1 : BasePageModel
    {
        /// <summary>
        /// Null tasks are treated as an empty list, so every count falls back to 0 through the
        /// null-conditional and ?? operators. The method has no await, so it completes
        /// synchronously.
        /// </summary>
        private async System.Threading.Tasks.Task SetDashboardValues(List<Task> tasks)
        {
            // After a status filter change, only the counter for the filtered status is recomputed
            // and the other two keep their previous values. The early return skips the full
            // recompute below, and the flag is not cleared here.
            if (_isFilterByStatusChanged)
            {

                switch (_statusFilterParameter)
                {
                    case TaskStatus.New:
                        // SMSSent tasks count as new alongside New ones, which matches the full
                        // recompute further down.
                        NewTasksCount = tasks?.Count(t => t.Status == TaskStatus.New || t.Status == TaskStatus.SMSSent) ?? 0;
                        break;
                    case TaskStatus.InProgress:
                        // In progress is the complement of the new count, so every status other
                        // than New and SMSSent is included, including closed and ready-for-review
                        // statuses present in the list.
                        InProgrTasksCount = tasks?.Count(t => t.Status != TaskStatus.New && t.Status != TaskStatus.SMSSent) ?? 0;
                        // When ready-for-review tasks are hidden, they are subtracted from the
                        // complement count. For example, statuses New, SMSSent, InProgress and
                        // ReadyForReview give 4 - 2 = 2, and then 2 - 1 = 1.
                        if (!IsShowReadyForReview)
                        {
                            var readyForReviewTasksCount = tasks?.Count(t => t.Status == TaskStatus.ReadyForReview || t.Status == TaskStatus.ReadyForApproval) ?? 0;
                            InProgrTasksCount -= readyForReviewTasksCount;
                        }
                        break;
                    case TaskStatus.Closed:
                        // The closed-today figure ignores the tasks argument and uses Item2 of
                        // MyUtils.GetValidTodaysClosedTaskDayCount(). Page types other than Tasks
                        // always get 0.
                        TodaysCompTasksCount = PageModelType == TasksPageModelType.Tasks ? MyUtils.GetValidTodaysClosedTaskDayCount().Item2 : 0;
                        break;
                }
                return;
            }


            // Without a pending filter change, all three counters are recomputed with the same
            // rules as the filtered branches above.
            NewTasksCount = tasks?.Count(t => t.Status == TaskStatus.New || t.Status == TaskStatus.SMSSent) ?? 0;
            TodaysCompTasksCount = PageModelType == TasksPageModelType.Tasks ? MyUtils.GetValidTodaysClosedTaskDayCount().Item2 : 0;
            InProgrTasksCount = tasks?.Count(t => t.Status != TaskStatus.New && t.Status != TaskStatus.SMSSent) ?? 0;
            if (!IsShowReadyForReview)
            {
                var readyForReviewTasksCount = tasks?.Count(t => t.Status == TaskStatus.ReadyForReview || t.Status == TaskStatus.ReadyForApproval) ?? 0;
                InProgrTasksCount -= readyForReviewTasksCount;
            }
        }
        /// <summary>
        /// A new collection is returned on every call, and entries appear in the order they are
        /// added. Because labels, icons and visibility are decided when the menu is built, it must
        /// be rebuilt after any state change (grouping, sorting, closed view, ready-for-review
        /// toggle) for the menu to match the page.
        /// </summary>
        public ObservableCollection<MyMenuItem> GetMenuItems()
        {
            ObservableCollection<MyMenuItem> menuItems = new ObservableCollection<MyMenuItem>();
            switch (PageModelType)
            {
                case TasksPageModelType.Tasks:
                    {
                        if (Config.CheckPermissions(Permissions.ViewMaps))
                        {
                            menuItems.Add(new MyMenuItem(Strings.ShowOnMap, StyleKit.Icons.Map, () => OnViewMapClick()));
                        }
                        // A nonzero FilterTasksByStatusParameter means a status filter is active.
                        // Unfilter marks the filter as changed so the next SetDashboardValues
                        // updates only one counter. It then toggles _isFilterByStatus and
                        // refreshes with TaskStatus.None.
                        if (Config.FilterTasksByStatusParameter != 0)
                        {
                            menuItems.Add(new MyMenuItem(Strings.Unfilter, StyleKit.Icons.Unfilter, () =>
                            {
                                _isFilterByStatusChanged = true;
                                _isFilterByStatus = !_isFilterByStatus;
                                ChangeFilterTasksByStatusAndRefreshTasksList(TaskStatus.None);
                            }));
                        }
                        // In the closed or not-done view, the grouping, sorting, reorder, review,
                        // closed, route, add and sort entries are replaced by a single entry that
                        // returns to the regular list. The map, unfilter and saved-forms entries
                        // can still appear.
                        if (IsClosedAndNotDone)
                        {
                            menuItems.Add(new MyMenuItem(Strings.Tasks, StyleKit.Icons.Task, async () =>
                            {
                                // Leaving the closed view clears the search text and switches back
                                // to the Regular list type before the refresh, so the refreshed
                                // list is not filtered by the previous view's search.
                                IsClosedAndNotDone = false;
                                TextToSearch = "";
                                TasksListType = TasksListType.Regular;
                                await RefreshListWithProgressDialog();
                            }));
                        }
                        else

                        {
                            // Ungrouping is done by regrouping on TaskType, through the same
                            // refresh path that is used for any grouping change.
                            if (IsGrouped && Config.CheckPermissions2(Permissions2.AllowTaskListGrouping))
                            {
                                menuItems.Add(new MyMenuItem(Strings.Ungroup, StyleKit.Icons.UnGroupBy, async () =>
                                {
                                    await ChangeGroupTasksByAndRefreshTasksList(GroupTaskByString.TaskType);
                                }));
                            }
                            // Grouping and reorder are offered only while the list is not sorted
                            // by priority and distance. Once sorted, only the Unsort entry further
                            // down changes the order.
                            if (!_isSortedTasksList)
                            {
                                if (Config.CheckPermissions2(Permissions2.AllowTaskListGrouping))
                                {
                                    // The level-1 label names the chosen field when one is set,
                                    // and otherwise uses the generic level-1 text. Either way, the
                                    // action sends level 1 with Message_ShowGroupBySubMenu.
                                    if (!string.IsNullOrEmpty(Config.GroupTasksByLevel1))
                                    {
                                        menuItems.Add(new MyMenuItem($"{Strings.GroupByLavel} {Config.GroupTasksByLevel1}", StyleKit.Icons.GroupBy, () => MessagingCenter.Send("", Messages.Message_ShowGroupBySubMenu, 1), true));
                                    }
                                    else
                                    {
                                        menuItems.Add(new MyMenuItem(Strings.GroupByLevel1, StyleKit.Icons.GroupBy, () => MessagingCenter.Send("", Messages.Message_ShowGroupBySubMenu, 1), true));
                                    }
                                    // A level-2 grouping entry is offered only after a level-1
                                    // field is configured. Its label follows the same rule, and it
                                    // sends level 2.
                                    if (!string.IsNullOrEmpty(Config.GroupTasksByLevel1))
                                    {
                                        if (!string.IsNullOrEmpty(Config.GroupTasksByLevel2))
                                        {
                                            menuItems.Add(new MyMenuItem($"{Strings.GroupByLavel} {Config.GroupTasksByLevel2}", StyleKit.Icons.GroupBy, () => MessagingCenter.Send("", Messages.Message_ShowGroupBySubMenu, 2), true));
                                        }
                                        else
                                        {
                                            menuItems.Add(new MyMenuItem(Strings.GroupByLevel2, StyleKit.Icons.GroupBy, () => MessagingCenter.Send("", Messages.Message_ShowGroupBySubMenu, 2), true));
                                        }
                                    }
                                }
                                if (Config.CheckPermissions3(Permissions3.ReorderTasks))
                                {
                                    // Reordering needs at least two tasks. When Tasks is null, the
                                    // lifted comparison null > 1 is false and no entry is added.
                                    if (Tasks?.Count > 1)
                                    {
                                        menuItems.Add(new MyMenuItem(Strings.Reorder, StyleKit.Icons.Reorder, () => ShowEditableList(TasksPageModelType.Editable)));
                                    }
                                }
                            }

                            // The label and icon describe the toggle's effect from the current
                            // state. While the tasks are shown, the entry offers to hide them, and
                            // the reverse.
                            var menuItemText = IsShowReadyForReview ? Strings.HideTasksReadyForReview : Strings.ShowTasksReadyForReview;
                            var menuItemIcon = IsShowReadyForReview ? StyleKit.Icons.Invisible : StyleKit.Icons.Visible;
                            if (Config.CheckPermissions4(Permissions4.ViewReadyForReview))
                            {
                                // The ready-for-review toggle is offered only when ServerProtocol
                                // is below 25, in addition to the ViewReadyForReview permission.
                                if (Config.ServerProtocol < 25)
                                {
                                    menuItems.Add(new MyMenuItem(menuItemText, menuItemIcon, () => SetIsShowReadyForReview(!IsShowReadyForReview)));
                                }
                            }
                            // The label is the status name at index 6 of Config.TaskStatuses. The
                            // action needs a network connection: in offline mode it only shows an
                            // alert and leaves the state unchanged.
                            menuItems.Add(new MyMenuItem(Config.TaskStatuses[6], StyleKit.Icons.ClosedAndNotDone, async () =>
                            {
                                if (Config.IsOfflineMode)
                                {
                                    MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                                    return;
                                }
                                IsClosedAndNotDone = true;
                                TextToSearch = "";
                                TasksListType = TasksListType.Closed;
                                // The closed view falls back to today's tasks when no date filter
                                // is configured. For example, FilterTasksByDate.None becomes
                                // Today, and any other configured value is kept.
                                _closedAndNotDoneFilterParameter = Config.FilterTasksByDateParameter == FilterTasksByDate.None ? FilterTasksByDate.Today : Config.FilterTasksByDateParameter;
                                await RefreshListWithProgressDialog();
                            }));
                            // This entry mirrors the closed entry but uses status name index 8 and
                            // the NotDone list type, with the same offline check and the same date
                            // fallback.
                            menuItems.Add(new MyMenuItem(Config.TaskStatuses[8], StyleKit.Icons.NotDone, async () =>
                            {
                                if (Config.IsOfflineMode)
                                {
                                    MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                                    return;
                                }
                                IsClosedAndNotDone = true;
                                TextToSearch = "";
                                TasksListType = TasksListType.NotDone;
                                _closedAndNotDoneFilterParameter = Config.FilterTasksByDateParameter == FilterTasksByDate.None ? FilterTasksByDate.Today : Config.FilterTasksByDateParameter;
                                await RefreshListWithProgressDialog();
                            }));
                            // Route optimization requires its system module to be enabled and
                            // opens as a modal page.
                            if (Config.CheckSystemModules(SystemModules.RouteOptimization))
                            {
                                menuItems.Add(new MyMenuItem(Strings.RouteOptimization, StyleKit.Icons.RouteOptimization, () => _navigation.PushModalAsyncSingle(new RouteOptimizationPage())));
                            }
                            if (Config.CheckPermissions(Permissions.ViewAddTask))
                            {
                                menuItems.Add(new MyMenuItem(Strings.AddTask, StyleKit.Icons.Add, async () => await _navigation.PushModalAsyncSingle(new AddTaskPageX1())));
                            }
                            // Sorting by priority and distance is offered only when the list is
                            // ungrouped and a device location is available. Grouping and distance
                            // sorting are therefore not combined from this menu.
                            if (!IsGrouped && _locationService.HasLocation())
                            {
                                // The entry toggles according to _isSortedTasksList. When sorting,
                                // it wraps the work in the progress-dialog helper, which queues
                                // SortByPriorityAndDistance on the main thread.
                                menuItems.Add(_isSortedTasksList
                                                  ? new MyMenuItem(Strings.Unsort, StyleKit.Icons.Unsort, async () => await Unsort())
                                                  : new MyMenuItem(Strings.SortByPriorityAndDistance, StyleKit.Icons.Sort, async () => await MyUtils.ExecuteActionWithProgressDialogAsync(nameof(GetMenuItems), () => Xamarin.Forms.Device.BeginInvokeOnMainThread(SortByPriorityAndDistance), true)));
                            }
                        }
                        // Saved forms is offered in both the regular and closed views. It needs
                        // the Forms module and the FillForms permission together.
                        if (Config.CheckSystemModules(SystemModules.Forms) && Config.CheckPermissions2(Permissions2.FillForms))
                        {
                            menuItems.Add(new MyMenuItem(Strings.SavedForms, StyleKit.Icons.SavedForms_Blue, async () => await _navigation.PushModalAsyncSingle(new SavedFormsPageX1())));
                        }
                        break;
                    }
                // Reorder mode shows only Done and Cancel, so no other action can run while the
                // editable list is open.
                case TasksPageModelType.Editable:
                    {
                        menuItems.Add(new MyMenuItem(Strings.Done, StyleKit.Icons.Checkmark, () => OnReorderDone()));
                        menuItems.Add(new MyMenuItem(Strings.Cancel, StyleKit.Icons.Cross, async () => await OnReorderCancel()));
                        break;
                    }
                case TasksPageModelType.TasksOthers:
                case TasksPageModelType.TasksUnassigned:
                    {
                        // Filter by date appears only when NumberOfTasksToDisplay is -1. With any
                        // other value, the entry is left out for the other and unassigned lists.
                        if (Config.NumberOfTasksToDisplay == -1)
                        {
                            menuItems.Add(new MyMenuItem(Strings.FilterByDate, StyleKit.Icons.Filter, () => MessagingCenter.Send("", Messages.Message_ShowFilterByDateSubMenu), true));
                        }
                        if (IsGrouped && Config.CheckPermissions2(Permissions2.AllowTaskListGrouping))
                        {
                            menuItems.Add(new MyMenuItem(Strings.Ungroup, StyleKit.Icons.UnGroupBy, async () =>
                            {
                                await ChangeGroupTasksByAndRefreshTasksList(GroupTaskByString.TaskType);
                            }));
                        }
                        // The grouping entries here follow the same level-1 and level-2 rules as
                        // the Tasks branch, but the condition is combined into one test.
                        if (!_isSortedTasksList && Config.CheckPermissions2(Permissions2.AllowTaskListGrouping))
                        {
                            if (!string.IsNullOrEmpty(Config.GroupTasksByLevel1))
                            {
                                menuItems.Add(new MyMenuItem($"{Strings.GroupByLavel} {Config.GroupTasksByLevel1}", StyleKit.Icons.GroupBy, () => MessagingCenter.Send("", Messages.Message_ShowGroupBySubMenu, 1), true));
                            }
                            else
                            {
                                menuItems.Add(new MyMenuItem(Strings.GroupByLevel1, StyleKit.Icons.GroupBy, () => MessagingCenter.Send("", Messages.Message_ShowGroupBySubMenu, 1), true));
                            }
                            if (!string.IsNullOrEmpty(Config.GroupTasksByLevel1))
                            {
                                if (!string.IsNullOrEmpty(Config.GroupTasksByLevel2))
                                {
                                    menuItems.Add(new MyMenuItem($"{Strings.GroupByLavel} {Config.GroupTasksByLevel2}", StyleKit.Icons.GroupBy, () => MessagingCenter.Send("", Messages.Message_ShowGroupBySubMenu, 2), true));
                                }
                                else
                                {
                                    menuItems.Add(new MyMenuItem(Strings.GroupByLevel2, StyleKit.Icons.GroupBy, () => MessagingCenter.Send("", Messages.Message_ShowGroupBySubMenu, 2), true));
                                }
                            }
                        }
                        // Unfilter is offered for the other-users list only, never for the
                        // unassigned list, even when a status filter is set.
                        if (Config.FilterTasksByStatusParameter != 0 && PageModelType == TasksPageModelType.TasksOthers)
                        {
                            menuItems.Add(new MyMenuItem(Strings.Unfilter, StyleKit.Icons.Unfilter, () =>
                            {
                                _isFilterByStatusChanged = true;

                                _isFilterByStatus = !_isFilterByStatus;
                                ChangeFilterTasksByStatusAndRefreshTasksList(TaskStatus.None);

                            }));
                        }
                        break;
                    }
            }
            return menuItems;
        }
        /// <summary>
        /// The three built-in group-by keys map to fixed English labels. Any other key is resolved
        /// against the user-data slots. A null name throws on Equals.
        /// </summary>
        private string GetDispayNameByPropertyName(string name)
        {
            if (name.Equals(GroupTaskByString.TaskType))
                return "Task Type";
            if (name.Equals(GroupTaskByString.CustomerName))
                return "Customer Name";
            if (name.Equals(GroupTaskByString.WorkOrder))
                return "Work Order";

            return GetGroupByDataName(name);
        }
        /// <summary>
        /// The key is compared with each slot of Config.TaskUserDataArrayForGroupBy in order, and
        /// the first match wins. A duplicate value therefore maps to its lowest index: a match at
        /// index 4 returns "Data 5". The array needs enough entries to reach the match, because
        /// indexing past its end throws. No match among the 30 slots returns an empty string.
        /// </summary>
        private string GetGroupByDataName(string groupByString)
        {
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[0])) return "Data 1";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[1])) return "Data 2";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[2])) return "Data 3";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[3])) return "Data 4";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[4])) return "Data 5";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[5])) return "Data 6";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[6])) return "Data 7";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[7])) return "Data 8";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[8])) return "Data 9";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[9])) return "Data 10";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[10])) return "Data 11";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[11])) return "Data 12";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[12])) return "Data 13";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[13])) return "Data 14";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[14])) return "Data 15";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[15])) return "Data 16";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[16])) return "Data 17";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[17])) return "Data 18";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[18])) return "Data 19";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[19])) return "Data 20";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[20])) return "Data 21";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[21])) return "Data 22";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[22])) return "Data 23";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[23])) return "Data 24";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[24])) return "Data 25";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[25])) return "Data 26";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[26])) return "Data 27";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[27])) return "Data 28";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[28])) return "Data 29";
            if (groupByString.Equals(Config.TaskUserDataArrayForGroupBy[29])) return "Data 30";
            return "";
        }
    }
}
