/*
 * Works out which task entry commands a user may see for a task, and sends a chosen entry to the
 * outbox. GetValidCommands takes either the commands defined by a task's workflow steps or, when
 * there is no workflow, a status-based list from FillWithValidCommands. It then narrows that list
 * by permissions, route order, display order and task type, and AddCloseAndNotDoneCommands appends
 * the closing options. CheckLocationRequirementsAndSendEntry applies the location rules before
 * SendEntry queues the entry, updates the task status and notifies the task list. GetValidCommands
 * writes the shared _hasTaskWorkflow field on each call and reads _firstTask.
 */
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Linq;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Xamarin.Forms;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;
using EldaVio.DataModels.DatabaseTables.Workflows;

namespace EldaVio.Shared.PageModels
{
    public partial class TasksPageModelX1 : BasePageModel
    {
        /// <summary>
        /// Returns the commands for the first task in tasks. Workflow steps, however, are gathered
        /// from every task, so with several tasks the workflow set is the union of their steps.
        /// taskCommandToRemove drops one command, but only in the non-workflow path. isScanResult
        /// keeps steps flagged for automatic barcode scanner entry, which are otherwise removed.
        /// tasks must not be empty, because its first element is read after the loop.
        /// </summary>
        public IEnumerable<TaskCommands> GetValidCommands(
            IEnumerable<Task> tasks,
            TaskCommands? taskCommandToRemove = null,
            bool isScanResult = false)
        {
            // Reset on every call, because the flag lives on the page model and decides below
            // which path builds the list.
            _hasTaskWorkflow = false;
            List<TaskCommands> commands = new List<TaskCommands>();
            // A set, so a command offered by several steps or by several tasks appears only once.
            HashSet<TaskCommands> hasCommands = new HashSet<TaskCommands>();
            tasks.ForEach(task1 =>
            {
                List<TaskWorkflowStep> steps = _taskWorkflowsService.GetTaskWorkflowSteps(task1);

                // Outside a scan result, steps meant to be entered automatically by the barcode
                // scanner are dropped, so they are neither offered nor counted toward having a
                // workflow.
                if (!isScanResult)
                    steps.RemoveAll(step => step.CheckConditionFlags(ConditionFlags.AutomaticallyBarcodeScannerEntry));

                // Any remaining step makes the workflow path apply, even one blocked by another
                // task. A task whose steps are all blocked therefore gets an empty list rather
                // than the status-based one.
                if (steps.Any())
                    _hasTaskWorkflow = true;

                foreach (TaskWorkflowStep step in steps)
                {
                    // Steps blocked by another task contribute no command.
                    if (!step.IsBlockedByOtherTask)
                    {
                        switch (step.EntryType)
                        {
                            case EntryType.StartTask:
                                {
                                    hasCommands.Add(TaskCommands.Start);

                                    break;
                                }
                            case EntryType.SuspendTask:
                                {
                                    hasCommands.Add(TaskCommands.Suspend);

                                    break;
                                }
                            case EntryType.ConfirmTask:
                                {
                                    hasCommands.Add(TaskCommands.Confirm);

                                    break;
                                }
                            case EntryType.CloseTask:
                            // Both close entry types map to the single Close command, so
                            // SuspendAndClose is never produced from a workflow step.
                            case EntryType.SuspendAndCloseTask:
                                {
                                    hasCommands.Add(TaskCommands.Close);

                                    break;
                                }
                            case EntryType.TaskNotDone:
                                {
                                    hasCommands.Add(TaskCommands.NotDone);

                                    break;
                                }
                            case EntryType.DeclineTask:
                                {
                                    hasCommands.Add(TaskCommands.Decline);

                                    break;
                                }
                            case EntryType.ArrivedToTask:
                                {
                                    hasCommands.Add(TaskCommands.Arrived);

                                    break;
                                }
                            case EntryType.EnRouteToTask:
                                {
                                    hasCommands.Add(TaskCommands.EnRoute);

                                    break;
                                }
                            case EntryType.TaskLoading:
                                {
                                    hasCommands.Add(TaskCommands.TaskLoading);

                                    break;
                                }
                            case EntryType.TaskUnloading:
                                {
                                    hasCommands.Add(TaskCommands.TaskUnloading);

                                    break;
                                }
                            case EntryType.ReadyForReview:
                                {
                                    hasCommands.Add(TaskCommands.ReadyForReview);

                                    break;
                                }
                            case EntryType.Custom1:
                                {
                                    hasCommands.Add(TaskCommands.Custom1);

                                    break;
                                }
                            case EntryType.Custom2:
                                {
                                    hasCommands.Add(TaskCommands.Custom2);

                                    break;
                                }
                            case EntryType.Custom3:
                                {
                                    hasCommands.Add(TaskCommands.Custom3);

                                    break;
                                }
                            case EntryType.Custom4:
                                {
                                    hasCommands.Add(TaskCommands.Custom4);

                                    break;
                                }
                            case EntryType.TaskFormFill:
                                {
                                    hasCommands.Add(TaskCommands.FormFill);

                                    break;
                                }
                        }
                    }
                }
            });

            // Only the first task drives the rest of the method, and ToList()[0] throws on an
            // empty sequence.
            var task = tasks.ToList()[0];

            if (_hasTaskWorkflow)
            {
                // HashSet enumeration order is unspecified, so workflow commands come out in no
                // fixed order.
                commands.AddRange(hasCommands);
                RemoveCommandsAccordingToPermissionsWorkflow(ref commands, task);
                // The workflow path returns here, so taskCommandToRemove, the ordered trimming,
                // the appended close options and the task type rules below do not apply to
                // workflow tasks.
                return (commands);
            }

            // When route order is enforced, only the task held in _firstTask may get commands, and
            // any other task gets an empty list. The check is skipped when _firstTask is null.
            if (Config.CheckPermissions3(Permissions3.RequireTaskEntriesToFollowOrderInRoute) && _firstTask != null)
            {
                if (!_firstTask.Guid.Equals(task.Guid))
                    return (commands);
            }

            if (_hasTaskWorkflow == false)
                FillWithValidCommands(ref commands, task);

            // Permissions are applied before the ordered trimming, so in ordered mode the single
            // remaining command is the first permitted one.
            RemoveCommandsAccordingToPermissions(ref commands, task);

            // List.Remove drops only the first match, and the list built above holds each command
            // once.
            if (taskCommandToRemove != null)
                commands.Remove((TaskCommands) taskCommandToRemove);

            // Example: on protocol 13 or later, status EnRoute yields Arrived, Start, Suspend and
            // the later commands. Without the Arrived permission, only Start is kept.
            if (Config.CheckPermissions2(Permissions2.DisplayTaskEntryOptionsInOrder))
                RemoveAllCommandsExceptFirst(commands);

            // Runs after the trimming, so close and related options are still appended in ordered
            // mode. Tasks that are ready for review or approval get none of them.
            if (_hasTaskWorkflow == false && task.Status != TaskStatus.ReadyForReview &&
                task.Status != TaskStatus.ReadyForApproval)
                AddCloseAndNotDoneCommands(task, ref commands);

            // For these task types the suspend option is removed.
            if (task.TaskType != null)
            {
                if (task.TaskType.Code.In("TELMERIO_911", "TELMERIO_190", "TELMERIO_193"))
                {
                    commands.Remove(TaskCommands.Suspend);
                    commands.Remove(TaskCommands.SuspendAndClose);
                }
            }

            // Always remove suspend and close by default
            commands.Remove(TaskCommands.SuspendAndClose);

            return (commands);
        }

        /// <summary>
        /// Declared async void, so callers cannot await it, and anything after its first await runs
        /// on its own. With RequireLocationOnTaskEntries, the entry is sent only when geolocation
        /// is enabled and a location exists; otherwise an alert is shown. With
        /// WarnWhenNoLocationOnTaskEntries, a missing location asks the user first. With neither
        /// setting, the entry is sent directly. Every send path runs the same sequence: the
        /// optional cancel prompt, SendEntry, a task-list change message, then OpenScanner.
        /// </summary>
        private async void CheckLocationRequirementsAndSendEntry(Task task, EntryType entryType)
        {
            if (Config.CheckPermissions2(Permissions2.RequireLocationOnTaskEntries))
            {
                if (_locationService.IsGeoLocationEnabled())
                {
                    if (_locationService.HasLocation())
                    {
                        // The two true values in the log are literals, since both checks have just
                        // passed.
                        Logger.GetLogger().Debug("Checked that the entry of type {EntryType} of task number {TaskNumber} has location and Geolocation - Location: {Location}, Geolocation: {Geolocation}", entryType, task.Number, true, true);

                        // When the warning setting is on and IsCancelSendEntryNeeded returns true,
                        // nothing is sent and the scanner is not opened.
                        if (Config.IsWarningBeforeSendingTaskOn)
                            if (await IsCancelSendEntryNeeded())
                                return;

                        SendEntry(task, entryType);
                        
                        // Posted to the main thread so that subscribers updating the UI run there.
                        Device.BeginInvokeOnMainThread(() => MessagingCenter.Send("", Messages.Message_TaskListChangedInTransactions));
                        
                        OpenScanner();
                    }
                    else
                    {
                        // With the location requirement on, a missing location ends here with a
                        // log entry and an alert, and no entry is sent.
                        Logger.GetLogger().Information("An entry of type {EntryType} of task number {TaskNumber} will not be sent because there is no location", entryType, task.Number);
                        
                        Device.BeginInvokeOnMainThread(() => MyUtils.Alert(Strings.YouCanNotSendTheEntryWithoutLocation, Strings.Attention, Strings.OK));
                    }
                }
                else
                {
                    // Disabled geolocation shows the same alert text as a missing location.
                    Logger.GetLogger().Information("An entry of type {EntryType} of task number {TaskNumber} will not be sent because the geolocation is disabled", entryType, task.Number);
                    
                    Device.BeginInvokeOnMainThread(() => MyUtils.Alert(Strings.YouCanNotSendTheEntryWithoutLocation, Strings.Attention, Strings.OK));
                }
            }
            else
            {
                if (Config.CheckPermissions2(Permissions2.WarnWhenNoLocationOnTaskEntries))
                {
                    if (!_locationService.IsGeoLocationEnabled() || !_locationService.HasLocation())
                    {
                        // The confirmation runs in a lambda posted to the main thread. This method
                        // does not wait for it and returns before the user answers. The entry is
                        // sent only if the user chooses Yes.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            if (await MyUtils.ConfirmAsync(Strings.WouldYouLikeToSendTheReportWithoutLocationData, Strings.Attention, Strings.Yes, Strings.No))
                            {
                                if (Config.IsWarningBeforeSendingTaskOn)
                                    if (await IsCancelSendEntryNeeded())
                                        return;

                                SendEntry(task, entryType);
                                
                                Device.BeginInvokeOnMainThread(() => MessagingCenter.Send("", Messages.Message_TaskListChangedInTransactions));
                                
                                OpenScanner();
                            }
                        });
                    }
                    else
                    {
                        // A location is available, so the no-location warning adds no prompt and
                        // the entry goes through the normal send sequence.
                        if (Config.IsWarningBeforeSendingTaskOn)
                            if (await IsCancelSendEntryNeeded())
                                return;

                        SendEntry(task, entryType);
                        
                        Device.BeginInvokeOnMainThread(() => MessagingCenter.Send("", Messages.Message_TaskListChangedInTransactions));
                        
                        OpenScanner();
                    }
                }
                else
                {
                    // Neither location setting is on, so location is not checked at all.
                    if (Config.IsWarningBeforeSendingTaskOn)
                        if (await IsCancelSendEntryNeeded())
                            return;

                    SendEntry(task, entryType);
                    
                    Device.BeginInvokeOnMainThread(() => MessagingCenter.Send("", Messages.Message_TaskListChangedInTransactions));
                    
                    OpenScanner();
                }
            }
        }

        /// <summary>
        /// Queues one entry in the outbox and applies its local effects. progressDialog is passed
        /// to the outbox insert and, when true, suppresses the toast.
        /// </summary>
        private void SendEntry(Task task, EntryType entryType, bool progressDialog = false)
        {
            BusyStatus busyStatus;

            // Entry types without a rule in FreeBusyStatusRules leave Config.BusyStatus unchanged.
            if (Config.FreeBusyStatusRules.TryGetValue(entryType, out busyStatus))
                Config.BusyStatus = busyStatus;

            // The three display rows use the first three items of
            // TaskSentEntryDisplayCustomization, so it must hold at least three.
            _displayRow1 = MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[0],
                null, entryType, task);

            _displayRow2 = MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[1],
                null, entryType, task);

            _displayRow3 = MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[2],
                null, entryType, task);

            // Insert the new entry
            OutboxItem item = new OutboxItem(MyUtils.GetCurrentDateTime(true),
                entryType,
                _displayRow1,
                _displayRow2,
                _displayRow3,
                BuildTaskDataXML(task),
                "",
                "",
                task.Number,
                null,
                OutboxItemStatus.ReadyToSend);
            
            // The item is inserted first, and only afterwards is the task status changed from the
            // entry type.
            _outboxService.Insert(ref item, true, progressDialog);
            _tasksService.SetTaskStatus(task, entryType);

            // Only CloseTask counts toward today's closed total and hides the task;
            // SuspendAndCloseTask does neither here.
            if (entryType == EntryType.CloseTask)
            {
                MyUtils.IncreaseTodayeClosedTaskCounter();
                _tasksService.SetTaskHiddenToTrue(task);
            }

            if (!progressDialog)
            {
                // Which message is shown depends on Config.IsOfflineMode at the moment of sending.
                MyUtils.Toast(Config.IsOfflineMode ? Strings.EntryWillBeSentLater : Strings.EntryWillBeSentSoon);
            }
        }

        /// <summary>
        /// Builds the status-based list for a task without a workflow. It only appends, so it
        /// relies on commands arriving empty. Protocol 13 and later adds loading, route, unloading,
        /// review and custom commands, while older protocols use only Confirm, Start, Suspend and
        /// Close.
        /// </summary>
        private void FillWithValidCommands(ref List<TaskCommands> commands, Task task)
        {
            if (Config.ServerProtocol >= 13)
            {
                if (Config.CheckPermissions2(Permissions2.DisplayTaskEntryOptionsInOrder))
                {
                    // In ordered mode each case adds its command and jumps to the next status, so
                    // the list holds every command from the current status to the end of the
                    // chain. Example: Acknowledged gives TaskLoading, EnRoute, Arrived, Start,
                    // Suspend, TaskUnloading, ReadyForReview, Close, then Custom1 to Custom4.
                    // Statuses not listed add nothing.
                    switch (task.Status)
                    {
                        case TaskStatus.New:
                        case TaskStatus.SMSSent:
                            commands.Add(TaskCommands.Confirm);
                            goto case TaskStatus.Acknowledged;

                        case TaskStatus.Acknowledged:
                            commands.Add(TaskCommands.TaskLoading);
                            goto case TaskStatus.Suspended;

                        case TaskStatus.Suspended:
                        case TaskStatus.Loading:
                            commands.Add(TaskCommands.EnRoute);
                            goto case TaskStatus.EnRoute;

                        case TaskStatus.EnRoute:
                            commands.Add(TaskCommands.Arrived);
                            goto case TaskStatus.Arrived;

                        case TaskStatus.Arrived:
                            commands.Add(TaskCommands.Start);
                            goto case TaskStatus.InProgress;

                        case TaskStatus.InProgress:
                            commands.Add(TaskCommands.Suspend);
                            commands.Add(TaskCommands.TaskUnloading);
                            goto case TaskStatus.Unloading;

                        case TaskStatus.Unloading:
                            commands.Add(TaskCommands.ReadyForReview);
                            commands.Add(TaskCommands.Close);
                            commands.Add(TaskCommands.Custom1);
                            commands.Add(TaskCommands.Custom2);
                            commands.Add(TaskCommands.Custom3);
                            commands.Add(TaskCommands.Custom4);
                            break;
                    }
                }
                else
                {
                    // Outside ordered mode, every status except the four named gets the full list.
                    // New and SMSSent get Confirm in front of it, and the two review statuses get
                    // nothing.
                    switch (task.Status)
                    {
                        // Confirm / Ack
                        case TaskStatus.New:
                        case TaskStatus.SMSSent:
                            commands.Add(TaskCommands.Confirm);
                            goto default;

                        case TaskStatus.ReadyForReview:
                        case TaskStatus.ReadyForApproval:
                            break;

                        default:
                            commands.Add(TaskCommands.TaskLoading);
                            commands.Add(TaskCommands.EnRoute);
                            commands.Add(TaskCommands.Arrived);
                            commands.Add(TaskCommands.Start);
                            commands.Add(TaskCommands.TaskUnloading);
                            commands.Add(TaskCommands.Suspend);
                            commands.Add(TaskCommands.ReadyForReview);
                            commands.Add(TaskCommands.Close);
                            commands.Add(TaskCommands.Custom1);
                            commands.Add(TaskCommands.Custom2);
                            commands.Add(TaskCommands.Custom3);
                            commands.Add(TaskCommands.Custom4);
                            break;
                    }
                }

                // Applies in both modes: a suspended task is offered neither Suspend nor Close
                // here. AddCloseAndNotDoneCommands may add Close back later under its own rules.
                if (task.Status.Equals(TaskStatus.Suspended))
                {
                    commands.Remove(TaskCommands.Suspend);
                    commands.Remove(TaskCommands.Close);
                }
            }
            else
            {
                if (Config.CheckPermissions2(Permissions2.DisplayTaskEntryOptionsInOrder))
                {
                    // Older protocol ordered chain: New or SMSSent gives Confirm, Start, Suspend,
                    // Close. Acknowledged gives Start, Suspend, Close, and InProgress gives
                    // Suspend, Close. Any other status gives nothing.
                    switch (task.Status)
                    {
                        case TaskStatus.New:
                        case TaskStatus.SMSSent:
                            commands.Add(TaskCommands.Confirm);
                            goto case TaskStatus.Acknowledged;
                        case TaskStatus.Acknowledged:
                            commands.Add(TaskCommands.Start);
                            goto case TaskStatus.InProgress;
                        case TaskStatus.InProgress:
                            commands.Add(TaskCommands.Suspend);
                            commands.Add(TaskCommands.Close);
                            break;
                    }

                    // Returns so the unordered list below is not appended. The suspended filter
                    // sits only in the protocol 13 branch and does not apply here.
                    return;
                }

                switch (task.Status)
                {
                    case TaskStatus.New:
                    case TaskStatus.SMSSent:
                        commands.Add(TaskCommands.Confirm);
                        break;
                }

                // Start, Suspend and Close are added whatever the status, after Confirm for New or
                // SMSSent.
                commands.Add(TaskCommands.Start);
                commands.Add(TaskCommands.Suspend);
                commands.Add(TaskCommands.Close);
            }
        }

        /// <summary>
        /// Removes each command whose view permission is missing; note that Suspend is gated by
        /// ViewTaskEnd.
        /// </summary>
        private void RemoveCommandsAccordingToPermissions(ref List<TaskCommands> commands,
            Task task)
        {
            if (!Config.CheckPermissions(Permissions.ViewTaskAck))
                commands.Remove(TaskCommands.Confirm);

            if (!Config.CheckPermissions3(Permissions3.ViewTaskLoading))
                commands.Remove(TaskCommands.TaskLoading);

            if (!Config.CheckPermissions2(Permissions2.ViewEnrouteToTask))
                commands.Remove(TaskCommands.EnRoute);

            if (!Config.CheckPermissions3(Permissions3.ViewArrivedToTask))
                commands.Remove(TaskCommands.Arrived);

            if (!Config.CheckPermissions(Permissions.ViewTaskStart))
                commands.Remove(TaskCommands.Start);

            if (!Config.CheckPermissions3(Permissions3.ViewTaskUnloading))
                commands.Remove(TaskCommands.TaskUnloading);

            if (!Config.CheckPermissions(Permissions.ViewTaskEnd))
                commands.Remove(TaskCommands.Suspend);

            if (!Config.CheckPermissions4(Permissions4.ViewReadyForReview))
                commands.Remove(TaskCommands.ReadyForReview);

            if (!Config.CheckPermissions(Permissions.ViewTaskClose))
                commands.Remove(TaskCommands.Close);

            if (!Config.CheckPermissions4(Permissions4.ViewTaskEntryCustom1))
                commands.Remove(TaskCommands.Custom1);

            if (!Config.CheckPermissions4(Permissions4.ViewTaskEntryCustom2))
                commands.Remove(TaskCommands.Custom2);

            if (!Config.CheckPermissions4(Permissions4.ViewTaskEntryCustom3))
                commands.Remove(TaskCommands.Custom3);

            if (!Config.CheckPermissions4(Permissions4.ViewTaskEntryCustom4))
                commands.Remove(TaskCommands.Custom4);

            // The flag is checked first, so the tasks service is queried only when it is on. With
            // another task in progress, every command except Confirm is removed.
            if (Config.CheckPermissions2(Permissions2.ProhibitTaskStartStopCloseEnrouteIfAnotherTaskIsInProgress) && IsOtherTaskInProgress(task))
            {
                commands.Remove(TaskCommands.TaskLoading);
                commands.Remove(TaskCommands.EnRoute);
                commands.Remove(TaskCommands.Arrived);
                commands.Remove(TaskCommands.ReadyForReview);
                commands.Remove(TaskCommands.Start);
                commands.Remove(TaskCommands.TaskUnloading);
                commands.Remove(TaskCommands.Suspend);
                commands.Remove(TaskCommands.Close);
                commands.Remove(TaskCommands.Custom1);
                commands.Remove(TaskCommands.Custom2);
                commands.Remove(TaskCommands.Custom3);
                commands.Remove(TaskCommands.Custom4);
            }
        }

        /// <summary>
        /// Workflow commands skip the per-command view permissions; only the other-task-in-progress
        /// rule applies here. That rule leaves Confirm, NotDone, Decline and FormFill in place.
        /// </summary>
        private void RemoveCommandsAccordingToPermissionsWorkflow(ref List<TaskCommands> commands,
            Task task)
        {
            if (Config.CheckPermissions2(Permissions2.ProhibitTaskStartStopCloseEnrouteIfAnotherTaskIsInProgress) && IsOtherTaskInProgress(task))
            {
                commands.Remove(TaskCommands.TaskLoading);
                commands.Remove(TaskCommands.EnRoute);
                commands.Remove(TaskCommands.Arrived);
                commands.Remove(TaskCommands.ReadyForReview);
                commands.Remove(TaskCommands.Start);
                commands.Remove(TaskCommands.TaskUnloading);
                commands.Remove(TaskCommands.Suspend);
                commands.Remove(TaskCommands.Close);
                commands.Remove(TaskCommands.Custom1);
                commands.Remove(TaskCommands.Custom2);
                commands.Remove(TaskCommands.Custom3);
                commands.Remove(TaskCommands.Custom4);
            }
        }

        /// <summary>
        /// Asks the tasks service using the task's Guid.
        /// </summary>
        private bool IsOtherTaskInProgress(Task task)
        {
            return _tasksService.IsOtherTaskInProgress(task.Guid);
        }

        /// <summary>
        /// Removes from the end down to index 1, so earlier indexes do not shift. An empty or
        /// one-item list is left as it is.
        /// </summary>
        private void RemoveAllCommandsExceptFirst(List<TaskCommands> commands)
        {
            for (var i = commands.Count - 1; i > 0; i--)
                commands.RemoveAt(i);
        }

        /// <summary>
        /// Appends closing and side options that the ordered trimming would otherwise hide, each
        /// only if missing, so nothing is duplicated. Close and ReadyForReview need status
        /// Unloading, or Suspended or InProgress without the unloading permission. Example: in
        /// ordered mode, InProgress without that permission keeps only Suspend after trimming, then
        /// gains Close and ReadyForReview if permitted.
        /// </summary>
        private void AddCloseAndNotDoneCommands(Task task, ref List<TaskCommands> commands)
        {
            if (!commands.Contains(TaskCommands.Close))
            {
                if (Config.CheckPermissions(Permissions.ViewTaskClose))
                {
                    if (
                        (task.Status == TaskStatus.Suspended &&
                         !Config.CheckPermissions3(Permissions3.ViewTaskUnloading)) || // Currently suspended and the user does // not have access to the unloading button
                        (task.Status == TaskStatus.InProgress &&
                         !Config.CheckPermissions3(Permissions3.ViewTaskUnloading)) || // In progress and the user does not have access to
                        // the unloading button
                        task.Status == TaskStatus.Unloading)
                    {
                        {
                            // Don't enable close task if there is another task in progress (if the permission is on)
                            if (!(IsOtherTaskInProgress(task) &&
                                  Config.CheckPermissions2(Permissions2.ProhibitTaskStartStopCloseEnrouteIfAnotherTaskIsInProgress)))
                            {
                                // Close also respects the other-task-in-progress rule, unlike
                                // ReadyForReview below.
                                commands.Add(TaskCommands.Close);
                            }
                        }
                    }
                }
            }

            if (!commands.Contains(TaskCommands.TaskUnloading))
            {
                if (Config.CheckPermissions3(Permissions3.ViewTaskUnloading))
                {
                    // Suspended or InProgress tasks with the unloading permission get
                    // TaskUnloading, even after a command left by the ordered trimming.
                    if (task.Status == TaskStatus.InProgress || task.Status == TaskStatus.Suspended)
                    {
                        commands.Add(TaskCommands.TaskUnloading);
                    }
                }
            }

            if (!commands.Contains(TaskCommands.ReadyForReview))
            {
                if (Config.CheckPermissions4(Permissions4.ViewReadyForReview))
                {
                    if (
                        (task.Status == TaskStatus.Suspended &&
                         !Config.CheckPermissions3(Permissions3.ViewTaskUnloading)) || // Currently suspended and the user does // not have access to the unloading button
                        (task.Status == TaskStatus.InProgress &&
                         !Config.CheckPermissions3(Permissions3.ViewTaskUnloading)) || // In progress and the user does not have access to
                        // the unloading button
                        task.Status == TaskStatus.Unloading)
                    {
                        commands.Add(TaskCommands.ReadyForReview);
                    }
                }
            }

            // NotDone, Decline and RescheduleTaskRequest depend on their permission alone, not on
            // status or on other tasks in progress.
            if (!commands.Contains(TaskCommands.NotDone))
            {
                if (Config.CheckPermissions(Permissions.ViewTaskNotDone))
                    commands.Add(TaskCommands.NotDone);
            }

            if (!commands.Contains(TaskCommands.Decline))
            {
                if (Config.CheckPermissions3(Permissions3.ViewTaskDecline))
                    commands.Add(TaskCommands.Decline);
            }

            if (!commands.Contains(TaskCommands.RescheduleTaskRequest))
            {
                if (Config.CheckPermissions4(Permissions4.ViewRescheduleTaskRequest))
                    commands.Add(TaskCommands.RescheduleTaskRequest);
            }
        }

        /// <summary>
        /// The tuple order is new, then in progress, then today's completed task counts.
        /// </summary>
        public Tuple<int, int, int> GetDashboardValues()
        {
            return new Tuple<int, int, int>(NewTasksCount, InProgrTasksCount, TodaysCompTasksCount);
        }
    }
}
