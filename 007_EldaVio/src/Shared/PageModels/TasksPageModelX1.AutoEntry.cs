/*
 * Reacts to user actions on the tasks list. It can run a configured entry command when a task is
 * double-clicked, and it handles barcode scans either by selecting tasks or by filling the search
 * text. It also works out which meters of a task are still unread, looks up how many tasks each
 * entry type may select at once, and reverses the order of chosen tasks within their groups. The
 * form-fill shortcut is wired through MessagingCenter: RegisterMessagingCenter subscribes and
 * UnRegisterMessagingCenter removes the subscriptions for this instance. MeterSelectAllMeters,
 * Tasks and ReversedSubGroups are replaced or changed here as side effects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using EldaVio.DataModels.DatabaseTables.Workflows;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Xamarin.Forms;
using ZXing;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.PageModels
{
    public partial class TasksPageModelX1 : BasePageModel
    {
        #region Public Methods


        //If the custom config parameter is set to true, After double click in tasks list page will automatically go to specific entry page.
        public async System.Threading.Tasks.Task OnAutoGoToTaskEntry(Task task, List<string> taskListParams = null)
        {
            // A null Config.AutoOpenTaskEntry means the feature is off, so nothing is run.
            if (Config.AutoOpenTaskEntry == null)
                return;

            // Each entry type runs the TaskCommands member of matching meaning and passes
            // taskListParams through unchanged. Entry types with no case here fall out of the
            // switch and do nothing.
            switch (Config.AutoOpenTaskEntry)
            {
                case EntryType.StartTask:
                    await OnCommandTapped(TaskCommands.Start, task, taskListParams:taskListParams);
                    break;

                case EntryType.SuspendTask:
                    await OnCommandTapped(TaskCommands.Suspend, task, taskListParams: taskListParams);
                    break;

                case EntryType.ConfirmTask:
                    await OnCommandTapped(TaskCommands.Confirm, task, taskListParams: taskListParams);
                    break;

                case EntryType.CloseTask:
                // SuspendAndCloseTask has no command of its own here and runs the same Close
                // command as CloseTask.
                case EntryType.SuspendAndCloseTask:
                    await OnCommandTapped(TaskCommands.Close, task, taskListParams: taskListParams);
                    break;

                case EntryType.TaskNotDone:
                    await OnCommandTapped(TaskCommands.NotDone, task, taskListParams: taskListParams);
                    break;

                case EntryType.DeclineTask:
                    await OnCommandTapped(TaskCommands.Decline, task, taskListParams: taskListParams);
                    break;

                case EntryType.ArrivedToTask:
                    await OnCommandTapped(TaskCommands.Arrived, task, taskListParams: taskListParams);
                    break;

                case EntryType.EnRouteToTask:
                    await OnCommandTapped(TaskCommands.EnRoute, task, taskListParams: taskListParams);
                    break;

                case EntryType.TaskLoading:
                    await OnCommandTapped(TaskCommands.TaskLoading, task, taskListParams: taskListParams);
                    break;

                case EntryType.TaskUnloading:
                    await OnCommandTapped(TaskCommands.TaskUnloading, task, taskListParams: taskListParams);
                    break;

                case EntryType.ReadyForReview:
                    await OnCommandTapped(TaskCommands.ReadyForReview, task, taskListParams: taskListParams);
                    break;

                case EntryType.Custom1:
                    await OnCommandTapped(TaskCommands.Custom1, task, taskListParams: taskListParams);
                    break;

                case EntryType.Custom2:
                    await OnCommandTapped(TaskCommands.Custom2, task, taskListParams: taskListParams);
                    break;

                case EntryType.Custom3:
                    await OnCommandTapped(TaskCommands.Custom3, task, taskListParams: taskListParams);
                    break;

                case EntryType.Custom4:
                    await OnCommandTapped(TaskCommands.Custom4, task, taskListParams: taskListParams);
                    break;

                case EntryType.TaskFormFill:
                    await OnCommandTapped(TaskCommands.FormFill, task, taskListParams: taskListParams);
                    break;
            }
        }

        public Task GetTaskByMeterNumber(string meterNumber)
        {
            // A null or empty meter number returns null at once, without querying _tasksService.
            if (string.IsNullOrEmpty(meterNumber))
                return null;

            // Search in all task statues
            var tasks = _tasksService.GetTasks(meterNumber);
            // The meter number only narrows the candidates. The task returned is the one whose
            // Number exactly equals LastClickedTaskNumber, so this is null when no task matches
            // it, when the service returns nothing, or when no task was clicked.
            if (tasks?.Count > 0 && !string.IsNullOrWhiteSpace(LastClickedTaskNumber))
                return tasks.Find(t => string.Equals(t.Number, LastClickedTaskNumber));
            return null;
        }

        //Update list of meters by task - Use to manage images. Return first not read meter
        private string UpdateAllMetersOfTask(Task task, HashSet<Tuple<string, bool, bool>> metersToBeRead)
        {
            string selectedMeterNumber = null;
            // MeterSelectAllMeters is replaced on every call, so meters from a previously handled
            // task never remain in it.
            MeterSelectAllMeters = new ObservableCollection<Tuple<string, bool, bool>>();

            var taskReadOrFinishedMeters = new HashSet<string>();
            var readOrFinishedReadingMeter = new HashSet<string>();
            HashSet<string> readMeters;

            // Entries are comma separated and take the form "M" or "M(N)". For "M1(M2)" the index
            // is 2, and Substring(3, 6 - 2 - 2) gives "M2", which goes into
            // taskReadOrFinishedMeters, while "M1" goes into readOrFinishedReadingMeter. The final
            // character is always dropped as the closing bracket. Empty items from repeated or
            // trailing commas are skipped.
            if (!string.IsNullOrEmpty(task.Data39))  // Metered - Yes
            {
                foreach(var onlyOneMetered in task.Data39.Split(','))
                {
                    if(!string.IsNullOrEmpty(onlyOneMetered))
                    {
                        var index = onlyOneMetered.IndexOf("(");
                        if (index != -1)
                        {
                            taskReadOrFinishedMeters.Add(onlyOneMetered.Substring(index + 1, onlyOneMetered.Length - index - 2));
                            readOrFinishedReadingMeter.Add(onlyOneMetered.Substring(0, index));
                        }
                        else
                        {
                            readOrFinishedReadingMeter.Add(onlyOneMetered);
                        }
                    }
                }
            }

            // Data38 is parsed the same way as Data39, except that the part before the bracket
            // goes into readMeters. Its bracketed parts go into the same taskReadOrFinishedMeters
            // set.
            readMeters = new HashSet<string>();
            if (!string.IsNullOrEmpty(task.Data38))  // Metered - No
            {
                foreach (var onlyOneMeter in task.Data38.Split(','))
                {
                    if (!string.IsNullOrEmpty(onlyOneMeter))
                    {
                        var index = onlyOneMeter.IndexOf("(");
                        if (index != -1)
                        {
                            taskReadOrFinishedMeters.Add(onlyOneMeter.Substring(index + 1, onlyOneMeter.Length - index - 2));
                            readMeters.Add(onlyOneMeter.Substring(0, index));
                        }
                        else
                        {
                            readMeters.Add(onlyOneMeter);
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(task.Data40))  // Meter nd
            {
                // Data40 gives the meter order, and its empty items are not skipped. Example:
                // Data40 "A,B,C", Data39 "A", Data38 "B" gives MeterSelectAllMeters
                // (A,false,true), (B,true,false), (C,false,false). metersToBeRead gains B and C,
                // because its filter ignores readMeters. The selected meter is C, because B is
                // excluded by readMeters. Being a HashSet of value tuples, metersToBeRead keeps no
                // duplicates, and it may be null.
                foreach (var tempMeter in task.Data40.Split(','))
                {
                    // Set meter in the list
                    MeterSelectAllMeters.Add(new Tuple<string, bool, bool>(tempMeter, readMeters.Contains(tempMeter), readOrFinishedReadingMeter.Contains(tempMeter)));

                    // Fill metersToBeRead list = not readed meters in the task
                    if (!taskReadOrFinishedMeters.Contains(tempMeter) && !readOrFinishedReadingMeter.Contains(tempMeter) && metersToBeRead != null)
                        metersToBeRead.Add(new Tuple<string, bool, bool>(tempMeter, readMeters.Contains(tempMeter), readOrFinishedReadingMeter.Contains(tempMeter)));

                    // Set first not-readed selectedMeterNumber
                    if (string.IsNullOrEmpty(selectedMeterNumber) && !taskReadOrFinishedMeters.Contains(tempMeter) && !readOrFinishedReadingMeter.Contains(tempMeter) && !readMeters.Contains(tempMeter))
                        selectedMeterNumber = tempMeter;
                }
            }
            // This is null when Data40 is empty or every listed meter is in one of the read sets.
            return selectedMeterNumber;
        }

        public void OnScanResult(string result,bool needToPop = false)
        {
            // The flag is set on every call, even for a null result or a failed match.
            _isScanResult = true;
            // The modal pop is not awaited, so selection or search continues while the scanner
            // page is still closing.
            if(needToPop)
                MyUtils.NavigationPopModalAsync(_navigation);
            if (IsMultiSelectionMode )
            {
                // In multi-selection mode the scan selects every task whose Description equals the
                // scanned text exactly. Selections are only added here, never cleared. A null
                // result or no match shows the ItemsNotFound toast instead.
                if (result != null && _tasks.Find(x => result.Equals(x.Description)) != null)
                {
                    _tasks.FindAll(x => result.Equals(x.Description)).ForEach(task => task.IsSelected = true);
                }
                else
                {
                    MyUtils.Toast(Strings.ItemsNotFound);
                }
            }
            else
            {
                // Outside multi-selection mode the scan becomes the search text. A null result
                // clears the search.
                TextToSearch = result == null ? "" : result;
            }
        }

        private void OnScanResult(Result result)
        {
            // Scanning stops and the handler is unsubscribed first, so one scan is handled only
            // once. A null result is then passed as an empty string with needToPop true so the
            // scanner modal closes.
            _scannerPage.IsScanning = false;
            _scannerPage.OnScanResult -= OnScanResult;
            OnScanResult(result == null?"" : result.Text , true);
        }

        /// <summary>
        /// Checks the task status and return the number of task allowed to select from it,
        /// in the config parameter EntriesMultipleTasksSelectionLimit.
        /// </summary>
        /// <param name="entryType"></param>
        /// <returns></returns>
        private int GetEntryTasksMultiselectLimit(EntryType entryType)
        {
            // Entry types without a case, such as TaskFormFill or SuspendAndCloseTask, keep the
            // limit of 1.
            var limit = 1;
            // Each entry type maps to a fixed key in Config.EntriesMultipleTasksSelectionLimits.
            // Note that SuspendTask uses "Suspended" and TaskLoading uses "Loading".
            switch (entryType)
            {
                case EntryType.ConfirmTask:
                    limit = GetNumOfTasks("Confirm");
                    break;

                case EntryType.TaskLoading:
                    limit = GetNumOfTasks("Loading");
                    break;

                case EntryType.EnRouteToTask:
                    limit = GetNumOfTasks("EnRoute");
                    break;

                case EntryType.ArrivedToTask:
                    limit = GetNumOfTasks("Arrived");
                    break;

                case EntryType.StartTask:
                    limit = GetNumOfTasks("Start");
                    break;

                case EntryType.SuspendTask:
                    limit = GetNumOfTasks("Suspended");
                    break;

                case EntryType.TaskUnloading:
                    limit = GetNumOfTasks("Unloading");
                    break;

                case EntryType.ReadyForReview:
                    limit = GetNumOfTasks("ReadyForReview");
                    break;

                case EntryType.CloseTask:
                    limit = GetNumOfTasks("Close");
                    break;

                case EntryType.TaskNotDone:
                    limit = GetNumOfTasks("NotDone");
                    break;

                case EntryType.DeclineTask:
                    limit = GetNumOfTasks("Decline");
                    break;

                case EntryType.Custom1:
                    limit = GetNumOfTasks("Custom1");
                    break;

                case EntryType.Custom2:
                    limit = GetNumOfTasks("Custom2");
                    break;

                case EntryType.Custom3:
                    limit = GetNumOfTasks("Custom3");
                    break;

                case EntryType.Custom4:
                    limit = GetNumOfTasks("Custom4");
                    break;
            }

            return limit;
        }

        /// <summary>
        /// Gets the status of the task and returns number of tasks selection allowed
        /// from config parameter EntriesMultipleTasksSelection
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private int GetNumOfTasks(string key)
        {
            // A configured value below 2 is raised to 1, so 0 or a negative value gives 1 and 5
            // gives 5. A key absent from the config gives int.MaxValue, which means no limit.
            if (Config.EntriesMultipleTasksSelectionLimits.ContainsKey(key))
            {
                var numOfTasks = Config.EntriesMultipleTasksSelectionLimits[key];
                return numOfTasks <= 1 ? 1 : numOfTasks;
            }

            return int.MaxValue;
        }
        

        private void RegisterMessagingCenter()
        {
            // When FormFieldsPageModelX1 sends the saved task and its OutboxItem, the current
            // modal is popped first. FormsPageX1 is then pushed in TaskFormFill mode for that
            // task, and the push runs on the main thread because the handler may run elsewhere.
            MessagingCenter.Subscribe<FormFieldsPageModelX1, (Task, OutboxItem)>(this, Messages.Message_SavedTaskEntryToFormFillFormsShortcut, async (sender, t) =>
            {
                await _navigation.PopModalAsync();
                var entryType = EntryType.TaskFormFill;
                var task = t.Item1;
                var formsOutboxItem = t.Item2;
                var formsPage = new FormsPageX1(entryType, task: task, outboxItem: formsOutboxItem);

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await _navigation.PushModalAsync(formsPage);
                });
            });
        }

        public void UnRegisterMessagingCenter()
        {
            // Both subscriptions are keyed by this instance, so only this page model's handlers
            // are removed.
            MessagingCenter.Unsubscribe<FormFieldsPageModelX1, (Task, OutboxItem)>(this, Messages.Message_SavedTaskEntryToFormFillFormsShortcut);
            MessagingCenter.Unsubscribe<FormFieldsPageModelX1, HashSet<Tuple<string, bool, bool>>>(this, Messages.Message_IecAfterSendingEntry);
        }

        public void TasksReverse(IEnumerable<Task> items, bool updateReversedGroups)
        {
            // A null or empty selection leaves Tasks unchanged.
            if (items == null || !items.Any())
                return;

            // Matching is by Number, so every task in Tasks whose Number appears in items is taken
            // out, not just the same objects.
            var openTasksNumbers = new HashSet<string>();
            foreach (var openTask in items)
            {
                openTasksNumbers.Add(openTask.Number);
            }

            // extract all tasks without the ones in the reverse list
            var tasks = new List<Task>();
            // reverseIndex is the position of the first selected task in Tasks. The reversed block
            // is reinserted there, and the remaining tasks are collected in their original order.
            var reverseIndex = -1;
            var currentTasksIndex = 0;
            foreach (var currentTask in Tasks)
            {
                if (!openTasksNumbers.Contains(currentTask.Number))                    
                    tasks.Add(currentTask);
                else if (reverseIndex == -1)
                {
                    reverseIndex = currentTasksIndex;
                }                    

                ++currentTasksIndex;
            }

            // group tasks by their level1 and level2 groupId.  
            // preserve order - Should keep a list of ordered groups        
            var keys = new List<(string Level1GroupId, string Level2GroupId)>();
            // Groups are keyed by the level-1 and level-2 group keys from the config. keys records
            // first-appearance order, because the dictionary alone does not give a dependable
            // order to reverse.
            var groups = new Dictionary<(string Level1GroupId, string Level2GroupId), List<Task>>();
            foreach (var openTask in items)
            {
                var key = (openTask.GetKeyToGroupBy(Config.GroupTasksByLevel1), openTask.GetKeyToGroupBy(Config.GroupTasksByLevel2));
                if (groups.ContainsKey(key))
                {
                    groups[key].Add(openTask);
                }
                else
                {
                    keys.Add(key);
                    groups.Add(key, new List<Task> { openTask });
                }
            }

            // reverse order of keys
            keys.Reverse();

            // Both the group order and each group's task order are reversed. Example: Tasks [X,
            // A1, A2, B1, Y] with items [A1, A2, B1] in groups A, A, B gives [X, Y] and index 1.
            // Inserting B1, A2, A1 then gives [X, B1, A2, A1, Y].
            foreach (var key in keys)
            {
                var tasksByGroup = groups[key];

                // reverse tasks by level1 or level2 group
                tasksByGroup.Reverse();
                foreach (var taskToReverse in tasksByGroup)
                {
                    tasks.Insert(reverseIndex++, taskToReverse);
                }
            }

            // Each group key is toggled in ReversedSubGroups: it is removed if present and added
            // with 0 if absent. Reversing the same groups twice therefore restores the records.
            if(updateReversedGroups)
            {
                // toggle ReversedSubGroups records               
                foreach (var key in groups.Keys)            
                {
                    if (ReversedSubGroups.ContainsKey(key))
                        ReversedSubGroups.TryRemove(key, out _);
                    else
                        ReversedSubGroups.TryAdd(key, 0);
                }
            }

            // Tasks is assigned a new list rather than being changed in place.
            Tasks = new List<Task>(tasks);
        }

        /// <summary>
        /// Checks if the verification of the workflow is performed when starting specific tasks 
        /// and keeps the correct order of steps
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public bool IsEntryAllowedByWorkorderWorkflow(Task task)
        {
            // Is possible starting the entryType by dobleclick
            List<TaskWorkflowStep> steps = _taskWorkflowsService.GetTaskWorkflowSteps(task);

            // With no workflow steps for the task, the entry is always allowed. Otherwise some
            // step must have the configured auto-open entry type and must not be blocked by
            // another task. Config.AutoOpenTaskEntry must be set here, because .Value on a null
            // nullable throws InvalidOperationException.
            if( steps.Any() )
                return steps.Exists(step => step.EntryType == (Config.AutoOpenTaskEntry).Value && !step.IsBlockedByOtherTask);

            return true;
        }
        #endregion
    }
}
