/*
 * Loads the task list for whichever page variant this model serves (unassigned tasks, another
 * employee's tasks, or the user's own open or closed tasks) and then filters the result by
 * priority, date range, review status and configured status before publishing it to Tasks. In IEC
 * mode, a search or scan of at least four characters can jump straight to a meter entry, or ask
 * the user to type an existing meter number when a scan finds nothing. Each kept task gets its
 * point of interest, a fallback address and, when grouping needs it, its work order before
 * SetDisplayRows prepares it for display. Timers on the previous list are stopped before the new
 * list replaces it. The UI-thread scroll and loader handling, the scanner and OnTasksListRefreshed
 * then finish the refresh.
 */
using Acr.UserDialogs;
using DeviceAPI_Android;
using Newtonsoft.Json;
using EldaVio.AzureDataServices;
using EldaVio.Droid;
using EldaVio.Droid.Components;
using EldaVio.Droid.DependencyImplementations;
using EldaVio.Globals;
using EldaVio.Shared.Components;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Enums.RpmQueryEnums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Modules.RpmQuery;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.RPM;
using EldaVio.XLabsHelpers;
using Rg.Plugins.Popup.Services;
using SQLite;
using Syncfusion.SfPullToRefresh.XForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Auth.Presenters;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
    public partial class TasksPageModelX1 : BasePageModel
    {
        public delegate void MeterSelectPopupAppearance();

        /// <summary>
        /// Declared async void, so callers cannot await it or catch its exceptions. hideLoading is
        /// only passed on to OnTasksListRefreshed.
        /// </summary>
        private async void OpenTasksPageX1(bool hideLoading)
        {
            // Both config filters are read once, so the whole load uses the same values even if
            // config changes during the awaits below.
            var configFilterTasksByStatusParameter = Config.FilterTasksByStatusParameter;
            var filterTasksbyDate = Config.FilterTasksByDateParameter;
            // Stays null except in the default branch, and is handed to OnTasksListRefreshed in
            // that state.
            List<Task> openTasks = null;
            List<Task> tasks;
            LastTaskPosition = 0;
            switch (PageModelType)
            {
                case TasksPageModelType.TasksUnassigned:
                    tasks = await _tasksService.GetUnassignedTasksAsync(TextToSearch);
                    if (tasks != null)
                    {
                        // Only unassigned tasks are sorted here, by StartDate; the other
                        // employee's tasks keep the service order.
                        tasks = tasks.OrderBy(task => task.StartDate).ToList();
                    }
                    break;
                case TasksPageModelType.TasksOthers:
                    tasks = await _tasksService.GetTasksAsync(_otherEmployeeGuid);
                    break;
                default:
                    {
                        openTasks = _tasksService.GetTasks(TextToSearch, false);

                        if (configFilterTasksByStatusParameter != TaskStatus.Closed)
                        {
                            tasks = openTasks;
                            // The status filter is not Closed, so tasks and openTasks now point to
                            // the same list object.
                            if (Config.IsIec && !string.IsNullOrEmpty(TextToSearch) && TextToSearch.Length >= 4)
                            // The user searched with at least 4 characters
                            {
                                if (tasks?.Count == 1)
                                {
                                    // Scanning a premise number returns 1 task with many meter Guids
                                    // Search for the one containing our meter.
                                    List<string> meterList = new List<string>(tasks.First().Data40.Split(","));
                                    // A 36-character entry has the length of a hyphenated Guid
                                    // string. The jump happens only when exactly one such entry
                                    // exists; with zero or several, the normal list is shown.
                                    if (meterList.FindAll(s => s.Length == 36).Count() == 1)
                                    {
                                        await OnAutoGoToMeterEntry(1, meterList.Find(s => s.Length == 36), tasks.First());
                                    }
                                }
                                else if (tasks?.Count == 0 && _isScanResult)
                                {
                                    // Reached only for a scan that matched no open task.
                                    bool isNewMeter64 = await MyUtils.ConfirmAsync(Strings.IsThisNewMeter, null, Strings.Yes, Strings.No);

                                    if (isNewMeter64)
                                    {
                                        while (true)
                                        {
                                            var result = await MyUtils.PromptAsync(Strings.EnterExistingMeter, null, null, null, "", Acr.UserDialogs.InputType.Number);
                                            if (result.Ok)
                                            {
                                                string searchTextValue = null;
                                                List<Task> searchResult = null;

                                                // Input shorter than four characters is never
                                                // searched, so searchResult stays null and the user
                                                // is alerted and prompted again.
                                                if (!string.IsNullOrEmpty(result.Text) && result.Text.Length >= 4)
                                                {
                                                    searchTextValue = result.Text;
                                                    searchResult = _tasksService.GetTasks(searchTextValue, false);
                                                }

                                                if (searchResult is null || !searchResult.Any())
                                                {
                                                    await MyUtils.AlertAsync(Strings.MeterNotExistTryAgain);
                                                    continue;
                                                }

                                                //By meter number
                                                foreach (var task in searchResult)
                                                {
                                                    // Data40 is treated as a comma-separated list of
                                                    // meter identifiers, and empty entries are dropped.
                                                    var taskMetersList = task.Data40.Split(",", StringSplitOptions.RemoveEmptyEntries).ToList();

                                                    foreach (var taskMeter in taskMetersList)
                                                    {
                                                        // A meter matches when it ends with the typed
                                                        // digits, so typing "1234" matches an entry ending
                                                        // in "1234". When no meter in any result matches,
                                                        // the loop prompts again without an alert.
                                                        if (taskMeter.EndsWith(searchTextValue))
                                                        {
                                                            // The original scanned TextToSearch is passed here,
                                                            // together with the matched meter from the typed
                                                            // search.
                                                            await OnAutoGoToMeterEntry(2, TextToSearch, task, taskMeter);
                                                            return;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Cancelling the prompt leaves the method without
                                                // rebuilding the list.
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Answering No clears the search and returns without
                                        // rebuilding the list.
                                        TextToSearch = "";
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            tasks = await _tasksService.GetClosedTasksAsync(-5000, 5000, TextToSearch);

                            if (tasks != null)
                            {
                                // Drops entries from the front until at most TodaysCompTasksCount
                                // remain. For example, 12 closed tasks with a count of 10 lose the
                                // first two in service order.
                                while (tasks.Count > TodaysCompTasksCount)
                                {
                                    tasks.RemoveAt(0);
                                }
                            }
                        }

                        // _firstTask is recorded only for an unfiltered load and is taken before
                        // the priority and date filters run.
                        if (string.IsNullOrEmpty(TextToSearch))
                        {
                            if (tasks != null && tasks.Count > 0)
                                _firstTask = tasks[0];
                        }
                        break;
                    }
            }

            // Runs before the null check below, so a null list from a service is skipped here.
            if (TasksFilterPriority != null && tasks != null)
            {
                // RemoveAll changes the list in place. In the open-tasks path that list is also
                // openTasks, so OnTasksListRefreshed receives the priority-filtered version.
                tasks.RemoveAll(task => task.Priority != TasksFilterPriority);
            }

            // _tasks keeps the list after the priority filter but before the date and status
            // filters below.
            _tasks = tasks;

            if (tasks != null)
            {
                // Any filter value not handled below leaves both bounds at the current time. The
                // bounds are ignored when the filter is None.
                DateTime min = MyUtils.GetCurrentDateTime();
                DateTime max = MyUtils.GetCurrentDateTime();
                switch (filterTasksbyDate)
                {
                    case FilterTasksByDate.Today:
                        min = GetStartOfDay(MyUtils.GetCurrentDateTime());
                        max = GetEndOfDay(MyUtils.GetCurrentDateTime());
                        break;
                    case FilterTasksByDate.Yesterday:
                        min = GetStartOfDay(MyUtils.GetCurrentDateTime().AddDays(-1));
                        max = GetEndOfDay(MyUtils.GetCurrentDateTime().AddDays(-1));
                        break;
                    case FilterTasksByDate.Tomorrow:
                        min = GetStartOfDay(MyUtils.GetCurrentDateTime().AddDays(+1));
                        max = GetEndOfDay(MyUtils.GetCurrentDateTime().AddDays(+1));
                        break;
                    case FilterTasksByDate.ThisWeek:
                        // The week starts on the most recent Sunday because DayOfWeek counts
                        // Sunday as 0. On a Wednesday (3), min is the start of the Sunday three
                        // days back and max is the end of the Sunday seven days after it.
                        min = GetStartOfDay(DateTime.Today.AddDays(-(int)(DateTime.Today.DayOfWeek)));
                        max = GetEndOfDay(DateTime.Today.AddDays(-(int)(DateTime.Today.DayOfWeek) + 7));
                        break;
                    case FilterTasksByDate.ThisMonth:
                        min = GetStartOfDay(DateTime.Today.AddDays(-DateTime.Today.Day));
                        max = GetEndOfDay(DateTime.Today.AddDays(-DateTime.Today.Day + DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month)));
                        break;
                }

                List<Task> tasksInDates = new List<Task>();

                foreach (Task task in tasks)
                {
                    // Set before any filtering, so a task that is filtered out still counts, and
                    // the flag is never cleared here.
                    if (task.WorkOrderID != 0)
                    {
                        AtLeastOneTaskHasWorkOrder = true;
                    }

                    // Both bounds are inclusive; a task is skipped only when its StartDate falls
                    // strictly outside them.
                    if (filterTasksbyDate != FilterTasksByDate.None && ((task.StartDate.CompareTo(min) < 0) || (task.StartDate.CompareTo(max) > 0)))
                    {
                        continue;
                    }

                    if (!IsShowReadyForReview && (task.Status == TaskStatus.ReadyForReview || task.Status == TaskStatus.ReadyForApproval))
                    {
                        continue;
                    }

                    // The New filter keeps both New and SMSSent tasks.
                    if (configFilterTasksByStatusParameter == TaskStatus.New && TaskStatus.New != task.Status && TaskStatus.SMSSent != task.Status)
                    {
                        continue;
                    }

                    // The InProgress filter is the complement: it drops New and SMSSent and keeps
                    // every other status.
                    if (configFilterTasksByStatusParameter == TaskStatus.InProgress && (TaskStatus.New == task.Status || TaskStatus.SMSSent == task.Status))
                    {
                        continue;
                    }

                    if (task.PointOfInterestGuid != Guid.Empty)
                    {
                        task.Poi = _poisService.GetPoiForDisplay(task.PointOfInterestGuid);
                    }

                    if (string.IsNullOrEmpty(task.Address))
                    {
                        // The POI address is used only when the task has none of its own.
                        task.Address = task.Poi != null ? task.Poi.Address : null;
                    }
                    // Own-task pages load the work order only when grouping level 1 or 2 is by
                    // work order. The others and unassigned pages instead recheck each task
                    // against the search text.
                    if (PageModelType != TasksPageModelType.TasksOthers && PageModelType != TasksPageModelType.TasksUnassigned)
                    {
                        if (!string.IsNullOrEmpty(Config.GroupTasksByLevel1) && Config.GroupTasksByLevel1.Equals(GroupTaskByString.WorkOrder))
                        {
                            task.WorkOrder = _workOrdersService.GetWorkOrderForDisplay(task.WorkOrderID);
                        }
                        else if (!string.IsNullOrEmpty(Config.GroupTasksByLevel2) && Config.GroupTasksByLevel2.Equals(GroupTaskByString.WorkOrder))
                        {
                            task.WorkOrder = _workOrdersService.GetWorkOrderForDisplay(task.WorkOrderID);
                        }
                    }
                    else if (!string.IsNullOrEmpty(TextToSearch) && !ValidTaskByTextToSearch(TextToSearch, task))
                    {
                        continue;
                    }

                    task.SetDisplayRows();
                    tasksInDates.Add(task);
                }
                if (Tasks != null)
                {
                    // Timers on the old list must be stopped before Tasks is replaced below, or
                    // they would keep running.
                    Tasks.ForEach(task => task.StopTimerXF());
                }
                //reset
                bool isDisplayMessage = false;
                // A scan matched tasks, but every one was filtered out, so a bad beep plays and an
                // alert tells the user the task is in a different status.
                if (_isScanResult == true && !string.IsNullOrEmpty(TextToSearch) && tasksInDates.Count == 0 && tasks.Count > 0)
                {
                    isDisplayMessage = true;
                    DependencyService.Get<IBeepSound>().PlayBadBeepSound();
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await MyUtils.AlertAsync(Strings.TaskIsFoundInADifferentStatus, Strings.Attention, Strings.OK);
                    });
                }
                if (configFilterTasksByStatusParameter != TaskStatus.New)
                {
                    _isFilterByStatus = true;
                }
                else
                {
                    _isFilterByStatus = false;
                }

                // The property is assigned off the UI thread. Scroll and loader handling is queued
                // to the main thread next.
                Tasks = tasksInDates;

                Device.BeginInvokeOnMainThread(() =>
                {
                    // LastTaskPosition is set to 0 at the start of this method. When it is
                    // positive, the list scrolls, and the refresh and loader hiding run only when
                    // the position reaches the last item, for example position 9 with 10 tasks.
                    if (LastTaskPosition > 0)
                    {
                        //the goal of this really is to scroll down motionlessy. that's hard to do manually
                        ScrollDownSmoothLists();

                        if (LastTaskPosition + 1 >= Tasks.Count)
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                OnRefreshTasks();
                                SfLoader.IsVisible = false;
                            });
                        }
                    }
                    else
                    {
                        SfLoader.IsVisible = false;
                    }
                });

                OpenScanner();
                OnTasksListRefreshed(hideLoading, configFilterTasksByStatusParameter, tasks, openTasks, isDisplayMessage);
            }
        }
    }
}
