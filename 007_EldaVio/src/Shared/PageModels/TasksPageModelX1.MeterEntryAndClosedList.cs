/*
 * Handles meter entry for tasks and loads the closed or not-done task list. HandleMessageAsync
 * resolves a task, lists its meters, and either opens entry for a scanned serial number or shows
 * the meter selection popup. It also re-registers a one-per-page handler for the message sent
 * after an entry is saved; that handler moves the user on to the next task that still has meters
 * to enter, using _taskGuidOfMeterEntry as shared state. GetTasksAsync turns the date filter into
 * day offsets, fetches from _tasksService, applies the search text, and publishes the result to
 * the bound Tasks list on the main thread.
 */
using EldaVio.Globals;
using EldaVio.Models;
using EldaVio.Services;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.TaskData;
using EldaVio.Shared.Enums;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.ExtensionMethods;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Task = System.Threading.Tasks.Task;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;
using Syncfusion.SfDataGrid.XForms;
using Utils = EldaVio.Globals.Utils;
using XLabs.Forms.Controls;
using Plugin.Messaging;
using Acr.UserDialogs;
using ComponentSpace.EmailChecker;
using PhoneNumbers;

namespace EldaVio.Shared.PageModels
{
    public partial class TasksPageModelX1 : BasePageModel
    {
        private async Task HandleMessageAsync(string serialNumber = null, int actionNumber = 1, string newMeterMeterNumber = "", EldaVio.Shared.DataModels.DatabaseTables.Task task = null)
        {
            // With no task given, a serial number is matched against Data6 of the loaded tasks;
            // First throws if nothing matches, so callers must pass a serial number that exists in
            // _tasks.
            if (task == null)
            {
                if(!string.IsNullOrEmpty(serialNumber) && _tasks != null)
                {
                    task = _tasks.Where(t => string.Equals(t.Data6, serialNumber)).First();
                }
                else
                {
                    task = _firstTask;
                }
            }

            var meters = new HashSet<Tuple<string, bool, bool>>();

            // The set is filled here for the popup; the handler below calls the same method with
            // null and uses only its returned string.
            UpdateAllMetersOfTask(task, meters);

            _taskGuidOfMeterEntry = task.Guid;       

            // Unsubscribing first keeps exactly one handler registered however often this runs,
            // and the new lambda captures this call's actionNumber and newMeterMeterNumber.
            MessagingCenter.Unsubscribe<FormFieldsPageModelX1, HashSet<Tuple<string, bool, bool>>>(
                this, Messages.Message_IecAfterSendingEntry);
            MessagingCenter.Subscribe<FormFieldsPageModelX1, HashSet<Tuple<string, bool, bool>>>(
                this, Messages.Message_IecAfterSendingEntry, async (sender, updateMeterGreetingInfo) =>
                {
                    if (_taskGuidOfMeterEntry == Guid.Empty)
                        return;

                    var entryTask = _tasksService.GetTask(_taskGuidOfMeterEntry);
                    if (entryTask == null)
                        return;

                    // A non-empty result means this task still has a meter to enter, so entry
                    // reopens on the same task.
                    var tempMeterGreetingInfo = UpdateAllMetersOfTask(entryTask, null);
                    if (!string.IsNullOrEmpty(tempMeterGreetingInfo))
                    {
                        // to pass this value to the on close event of form fields page
                        _taskGuidOfMeterEntry = entryTask.Guid;
                        await OnAutoGoToTaskEntry(entryTask, new List<string> { tempMeterGreetingInfo, actionNumber.ToString(), newMeterMeterNumber });
                    }
                    else
                    {
                        // Tasks is walked in order and only tasks after the one just entered
                        // (matched by Number) are tried; the first with a non-empty result gets
                        // entry opened and the loop stops.
                        var passedCurrentTask = false;
                        foreach (var t1 in Tasks)
                        {
                            if (t1.Number == entryTask.Number)
                            {
                                passedCurrentTask = true;
                                continue;
                            }

                            if (!passedCurrentTask)
                                continue;

                            var task1 = _tasksService.GetTask(t1.Guid);
                            if (task1 == null)
                                continue;

                            tempMeterGreetingInfo = UpdateAllMetersOfTask(task1, null);

                            if (string.IsNullOrEmpty(tempMeterGreetingInfo)) 
                                continue;

                            _taskGuidOfMeterEntry = task1.Guid;

                            await OnAutoGoToTaskEntry(task1, new List<string> { tempMeterGreetingInfo, actionNumber.ToString(), newMeterMeterNumber });

                            break;
                        }
                    }

                    // Other New tasks with the same Data6 are checked; the good beep plays only
                    // when none of them returns a non-null result.
                    var tasks2 = Tasks.FindAll(t =>
                        (!t.Guid.Equals(entryTask.Guid)) && string.Equals(t.Data6, entryTask.Data6) && 
                        t.Status.Equals(TaskStatus.New));
                    var isThereOtherTaskToEnter = false;
                    foreach(var t in tasks2)
                    {
                        if (UpdateAllMetersOfTask(_tasksService.GetTask(t.Guid), null) != null) 
                        {
                            isThereOtherTaskToEnter = true;
                            break;
                        }
                    }

                    if (!isThereOtherTaskToEnter)
                    {
                        DependencyService.Get<IBeepSound>().PlayGoodBeepSound();
                    }
                });

            // A scanned serial number skips the popup and opens entry directly.
            if (!string.IsNullOrWhiteSpace(serialNumber))
            {
                // clear any previous search text in case text was entered into search bar before barcode was read
                TextToSearch = "";

                await OnAutoGoToTaskEntry(task, new List<string> { serialNumber, actionNumber.ToString(), newMeterMeterNumber });
            }
            else
            {
                // Filtered and main collections start equal; MeterSelectMetersMain is a separate
                // copy of the full set.
                MeterSelectMetersFiltered = new ObservableCollection<Tuple<string, bool, bool>>(meters);
                MeterSelectMetersMain = new ObservableCollection<Tuple<string, bool, bool>>(MeterSelectMetersFiltered);
                MetersPopupShowAll = false;

                ShowMeterSelectPopup?.Invoke();
            }
        }

        private async Task GetTasksAsync(bool hideLoading = true)
        {
            // Offsets are in days relative to today and are passed to the service as the date
            // window.
            int addToStartDate;
            int addToEndDate;

            switch (_closedAndNotDoneFilterParameter)
            {
                case FilterTasksByDate.Today:
                    addToStartDate = 0;
                    addToEndDate = 0;
                    break;

                case FilterTasksByDate.Yesterday:
                    addToStartDate = -1;
                    addToEndDate = -1;
                    break;

                case FilterTasksByDate.Tomorrow:
                    addToStartDate = 1;
                    addToEndDate = 1;
                    break;

                case FilterTasksByDate.ThisWeek:
                    // DayOfWeek counts from Sunday as 0, so on a Wednesday the start is -3
                    // (Sunday) and the end is 4.
                    addToStartDate = -((int)DateTime.Today.DayOfWeek);
                    addToEndDate = addToStartDate + 7;
                    break;

                case FilterTasksByDate.ThisMonth:
                    // On the 15th of a 30-day month the start is -15 and the end is -15 + 30 = 15.
                    addToStartDate = -DateTime.Today.Day;
                    addToEndDate = addToStartDate + DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month);
                    break;

                case FilterTasksByDate.All:
                    // A span of 5000 days each way acts as no date limit.
                    addToStartDate = -5000;
                    addToEndDate = 5000;
                    break;

                default:
                    addToStartDate = 0;
                    addToEndDate = 0;
                    break;
            }

            List<EldaVio.Shared.DataModels.DatabaseTables.Task> tasks;

            if (TasksListType == TasksListType.Closed)
            {
                tasks = (await _tasksService.GetClosedTasksAsync(addToStartDate, addToEndDate, TextToSearch));
            }
            else
            {
                tasks = (await _tasksService.GetNotDoneTasksAsync(addToStartDate, addToEndDate, TextToSearch));
            }

            // A null list is treated as a network failure; the method returns without touching
            // _tasks or Tasks.
            if (tasks == null)
            {
                Globals.MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection,
                Strings.Attention, Strings.OK);
                return;
            }

            // The user submitted a new search text after Find click. 
            // Remove tasks from the list that do not contain the new search text.
            if (string.IsNullOrEmpty(TextToSearch) == false)
            {
                // The service already receives the search text; this pass also drops tasks that
                // fail ValidTaskByTextToSearch on the client.
                tasks.RemoveAll(t => ValidTaskByTextToSearch(TextToSearch, t) == false);
            }

            _tasks = tasks;

            // Set needed visual fields.
            await SetDashboardValues(_tasks);

            // Display rows are built before the list reaches the UI so bound cells have their
            // values when Tasks is set.
            foreach (var task in _tasks)
                task.SetDisplayRows();

            // Tasks is bound to the view, so it is set on the main thread; loading is hidden here
            // only in grouped mode.
            Device.BeginInvokeOnMainThread(()=>
            {
                Tasks = _tasks;

                if (IsGrouped)
                {
                    MyUtils.HideLoading();
                }

                SetTitle(Tasks == null ? 0 : Tasks.Count,
                         _tasks == null ? 0 : _tasks.Count,
                         Config.FilterTasksByStatusParameter);
            });
        }
    }
}
