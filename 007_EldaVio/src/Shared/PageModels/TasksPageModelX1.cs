/*
 * Turns a tapped task command into the matching user action, for one task or for a
 * multi-selection. Each handler first maps the command to an EntryType. It then hands the task to
 * the form-finding and entry-sending helpers, gates that behind a distance check against the
 * task's allowed radius, opens a form taken from workflow steps or from the entry type, or fetches
 * employees or customer visits online before pushing a modal page. The fields _selectedTask,
 * _selectedForm and _isLoadingWasLastEntry are written here as state shared with the rest of the
 * class. Choosing a form that needs a customer subscribes to a one-shot message first and opens
 * the customer search afterwards, so the form page is pushed only when a customer comes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using EldaVio.DataModels.DatabaseTables.Workflows;
using EldaVio.Enums;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Serilog;
using Xamarin.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.PageModels
{
    public partial class TasksPageModelX1 : BasePageModel
    {
        /// <summary>
        /// Handles a command for a list of selected tasks; unlike OnCommandTapped it does no radius
        /// check and passes the whole list on.
        /// </summary>
        private async System.Threading.Tasks.Task OnMultipleTasksCommandTapped(TaskCommands taskCommand, List<Task> tasks)
        {
            var entryType = TaskCommandToEntryType(taskCommand);
            // Commands without a case here, such as ReassignToMe and CustomerVisits, fall through
            // the switch and do nothing for a multi-selection.
            switch (taskCommand)
            {
                // Confirm and TaskLoading set the loading flag and call the helper without its
                // third argument, so its default applies; the entry commands in the next group
                // pass true.
                case TaskCommands.Confirm:
                case TaskCommands.TaskLoading:
                    _isLoadingWasLastEntry = true;
                    await FindFormAndDisplayForMultipleTasks(tasks, entryType);
                    
                    break;
                case TaskCommands.EnRoute:
                case TaskCommands.Start:
                case TaskCommands.Suspend:
                case TaskCommands.Close:
                case TaskCommands.SuspendAndClose:
                case TaskCommands.NotDone:
                case TaskCommands.FormFill:
                case TaskCommands.TaskUnloading:
                case TaskCommands.Decline:
                case TaskCommands.Arrived:
                case TaskCommands.ReadyForReview:
                case TaskCommands.RescheduleTaskRequest:
                case TaskCommands.Custom1:
                case TaskCommands.Custom2:
                case TaskCommands.Custom3:
                case TaskCommands.Custom4:
                    await FindFormAndDisplayForMultipleTasks(tasks, entryType, true);
                    
                    break;
                // Reassign needs the server, so in offline mode it stops with an alert before
                // touching the selection.
                case TaskCommands.Reassign:
                    if (Config.IsOfflineMode)
                    {
                        MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                        return;
                    }

                    // Multi-selection is switched off before the employee list loads, so it stays
                    // off even when the fetch then fails and the method returns.
                    IsMultiSelectionMode = false;
                    MyUtils.ShowLoading(Strings.Loading);
                    var employees = await _employeesService.GetEmployeesAsync();
                    MyUtils.HideLoading();
                    // A null list from the service is treated the same as being offline.
                    if (employees == null)
                    {
                        MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                        return;
                    }

                    // The page receives the task list and a null single task, the reverse of the
                    // single-task call in OnCommandTapped; the last argument is true here and
                    // false there.
                    await _navigation.PushModalAsyncSingle(new EmployeesPage(employees, null, tasks, true, false, null, true));

                    break;
            }
        }
        
        /// <summary>
        /// Asks the user to confirm sending the report and returns true when they decline, meaning
        /// the send should be cancelled; confirming gives false.
        /// </summary>
        private async Task<bool> IsCancelSendEntryNeeded()
        {
            if (
                    !await MyUtils.ConfirmAsync(Strings.AreYouSureYouWantToSendTheReport, Strings.Attention, Strings.Yes, Strings.No))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when any task in the list has a saved TaskFormFill entry in the outbox.
        /// ForEach cannot break, so keepGoing makes the remaining iterations skip the outbox lookup
        /// after the first hit: with tasks A, B, C and a saved form only for B, the lookup runs for
        /// A and B but not for C. An empty list gives false, and a null list throws.
        /// </summary>
        private bool MultipleTasks_IsThereSavedTaskFormFill(List<Task> tasks)
        {
            var keepGoing = true;
            var hasOneTaskWithSavedTaskFormFill = false;
            tasks.ForEach(task =>
            {
                if (keepGoing && SingleTask_IsThereSavedTaskFormFill(task))
                {
                    hasOneTaskWithSavedTaskFormFill = true;
                    keepGoing = false;
                }
            });
            return hasOneTaskWithSavedTaskFormFill;
        }

        /// <summary>
        /// Looks up the last saved outbox entry for the task number with entry type TaskFormFill;
        /// any non-null result counts as a saved form fill.
        /// </summary>
        private bool SingleTask_IsThereSavedTaskFormFill(Task task)
        {
            return _outboxService.GetLastSavedByTaskNumAndEntryType(task.Number, EntryType.TaskFormFill) != null;
        }
        
        /// <summary>
        /// Entry point for a command on a single task. isScanResult and taskListParams are only
        /// forwarded to the form-or-send helper, and taskListParams also to the single-form path;
        /// neither changes which branch runs.
        /// </summary>
        public async System.Threading.Tasks.Task OnCommandTapped(TaskCommands taskCommand, Task task, bool isScanResult = false, List<string> taskListParams = null)
		{
            var entryType = TaskCommandToEntryType(taskCommand);
            // Starts empty so the FormFill branch can tell whether the workflow steps produced any
            // form before it falls back.
            var forms = new List<Form>();
            List<TaskWorkflowStep> taskWorkflowSteps;
            switch (taskCommand)
			{
                // Confirm and TaskLoading skip the radius check and also set
                // _isLoadingWasLastEntry before sending.
                case TaskCommands.Confirm:
                case TaskCommands.TaskLoading:
                    Logger.GetLogger().Debug("IsInsideRadius entry type: {EntryType}, task: {TaskNumber}", entryType, task.Number);
                    _isLoadingWasLastEntry = true;
                    await FindFormAndDisplayOrSendEntryWithoutForm(task, entryType, isScanResult, taskListParams);
                    break;
                // These commands are sent without any radius check.
                case TaskCommands.EnRoute:
                case TaskCommands.NotDone:
                case TaskCommands.Decline:
                case TaskCommands.RescheduleTaskRequest:
                case TaskCommands.Custom1:
                case TaskCommands.Custom2:
                case TaskCommands.Custom3:
                case TaskCommands.Custom4:
                    Logger.GetLogger().Debug("IsInsideRadius entry type: {EntryType}, task: {TaskNumber}", entryType, task.Number);
                    await FindFormAndDisplayOrSendEntryWithoutForm(task, entryType, isScanResult, taskListParams);
                    break;
                // These commands must pass IsInsideRadius first; outside the radius, the task's
                // flag decides between a hard block and a confirm-to-continue dialog.
                case TaskCommands.Start:
                case TaskCommands.Suspend:
                case TaskCommands.Close:
                case TaskCommands.SuspendAndClose:
                case TaskCommands.TaskUnloading:
                case TaskCommands.Arrived:
                    
                    if (IsInsideRadius(task))
                    {
                        Logger.GetLogger().Debug("IsInsideRadius entry type: {EntryType}, task: {TaskNumber}", entryType, task.Number);
                        await FindFormAndDisplayOrSendEntryWithoutForm(task, entryType, isScanResult, taskListParams);
                    }
                    else
                    {
                        // The dialogs are scheduled on the UI thread and are not awaited by this
                        // method, so OnCommandTapped returns before the user answers, and any
                        // entry is sent later from inside this lambda.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            // With ProhibitEntriesOutSideRadius set nothing is sent; the message
                            // tells a disabled or missing location apart from a position that is
                            // simply too far away.
                            if (task.CheckFlags(TaskFlags.ProhibitEntriesOutSideRadius))
                            {
                                if (!_locationService.IsGeoLocationEnabled() || !_locationService.HasLocation())
                                {
                                    await MyUtils.AlertAsync(Strings.YouCanNotSendTheEntryWithoutLocation, Strings.Attention,
                                        Strings.OK);
                                }
                                else
                                {
                                    await MyUtils.AlertAsync(
                                        string.Format(Strings.MaximalRadiusIsX, task.MaximalRadiusForEntriesKM.ToString()),
                                        Strings.Attention, Strings.OK);
                                }
                            }
                            else
                            {
                                // Without the flag the user may go on: OK sends the entry as if it
                                // were inside the radius, and Cancel drops it.
                                if (await MyUtils.ConfirmAsync(
                                    string.Format(Strings.MaximalRadiusIsX, task.MaximalRadiusForEntriesKM.ToString()),
                                    Strings.Attention, Strings.OK, Strings.Cancel))
                                {
                                    Logger.GetLogger().Debug("NotInsideRadius entry type: {EntryType}, task: {TaskNumber}",
                                        entryType, task.Number);
                                    // As on the inside-radius path, any list parameters are
                                    // passed along when sending from outside the radius.
                                    await FindFormAndDisplayOrSendEntryWithoutForm(task, entryType, isScanResult, taskListParams);
                                }
                            }
                        });
                    }
                   
                    break;
                // ReadyForReview follows the same radius rule but sends through
                // SendReadyForReviewProcess. When the flag prohibits the entry, it shows only the
                // radius message and does not check whether a location is available.
                case TaskCommands.ReadyForReview:
                    if (IsInsideRadius(task))
                    {
                        Logger.GetLogger().Debug("IsInsideRadius entry type: {EntryType}, task: {TaskNumber}", entryType, task.Number);
                        await SendReadyForReviewProcess(task, entryType);
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            if (task.CheckFlags(TaskFlags.ProhibitEntriesOutSideRadius))
                            {
                                MyUtils.Alert(string.Format(Strings.MaximalRadiusIsX, task.MaximalRadiusForEntriesKM.ToString()), Strings.Attention, Strings.OK);
                            }
                            else
                            {
                                if (await MyUtils.ConfirmAsync(
                                    string.Format(Strings.MaximalRadiusIsX, task.MaximalRadiusForEntriesKM.ToString()),
                                    Strings.Attention, Strings.OK, Strings.Cancel))
                                {
                                    Logger.GetLogger().Debug("NotInsideRadius entry type: {EntryType}, task: {TaskNumber}",
                                        entryType, task.Number);
                                    await SendReadyForReviewProcess(task, entryType);
                                }
                            }
                        });
                    }

                    break;
                // FormFill picks forms in order of preference: first those named by the task's
                // workflow steps for this entry type, else all forms for the entry type and task
                // type.
                case TaskCommands.FormFill:
                    
                    taskWorkflowSteps = _taskWorkflowsService.GetTaskWorkflowSteps(task, entryType);
                    if (taskWorkflowSteps.Any())
                    {
                        // Steps blocked by another task are skipped, and a step whose form GetForm
                        // cannot find adds nothing; unpublished forms are included only with the
                        // ViewUnpublishedForms permission.
                        taskWorkflowSteps.FindAll(step => !step.IsBlockedByOtherTask).ForEach(step =>
                        {
                            var form = _formsService.GetForm(step.FormGuid, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms));
                            if (form != null)
                            {
                                forms.Add(form);
                            }
                        });
                        
                    }

                    // Fallback when no workflow step produced a usable form, which also covers
                    // tasks whose steps are all blocked.
                    if (!forms.Any())
                    {
                        forms = _formsService.GetForms(entryType, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms), task.TaskTypeGuid, true);
                    }
                    
                    // One form opens directly and zero forms, or a null list from GetForms, lead
                    // to the no-forms alert. Two or more push FormsPageX1, which gets only the
                    // entry type, task type and task, not the list built here.
                    if (forms?.Count == 1)
                    {
                        await PerformOneFormSelection(task, forms[0], entryType, taskListParams);
                    }
                    else if (forms?.Count > 1)
                    {
                        await _navigation.PushModalAsyncSingle(new FormsPageX1(entryType, task.TaskTypeGuid, task));
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            MyUtils.Alert(Strings.ThereAreNoFormsToFill, Strings.Attention, Strings.OK);
                        });
                    }

                    break;
                // Reassigning one task checks offline mode first, then records the task in
                // _selectedTask before the network fetch; like the multi-task path, it stops with
                // an alert when the service returns null.
                case TaskCommands.Reassign:
                    if (Config.IsOfflineMode)
                    {
                        MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                        return;
                    }
                    _selectedTask = task;
                    MyUtils.ShowLoading(Strings.Loading);
                    var employees = await _employeesService.GetEmployeesAsync();
                    MyUtils.HideLoading();
                    if (employees == null)
                    {
                        MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                        return;
                    }

                    await _navigation.PushModalAsyncSingle(new EmployeesPage(employees, task, null, true, false, null, false));

                    break;
                
                // ReassignToMe does no offline check and loads no employee list here; it stores
                // the task and leaves the rest to ShowReassignToMeQuestion.
                case TaskCommands.ReassignToMe:
                    _selectedTask = task;
                    await ShowReassignToMeQuestion();
                    break;
                // Customer visits are fetched for this task; offline mode and a null result both
                // end in the network alert, otherwise the visits are shown on
                // CustomerVisitsPageX1.
                case TaskCommands.CustomerVisits:

                    if (Config.IsOfflineMode)
                    {
                        MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                        return;
                    }
                    _selectedTask = task;
                    MyUtils.ShowLoading(Strings.Loading);
                    var customerVisits = await _customerVisitsService.GetCustomerVisitsAsync(task);
                    MyUtils.HideLoading();
                    if (customerVisits == null)
                    {
                        MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                        return;
                    }

                    await _navigation.PushModalAsyncSingle(new CustomerVisitsPageX1(task, customerVisits));

                    break;
            }
        }

        /// <summary>
        /// Opens a single chosen form. If the form requires a customer, the user is first sent to a
        /// customer search and the form page is pushed later from a message handler; otherwise the
        /// task's previous entry is loaded and the form opens behind a progress dialog.
        /// </summary>
        private async System.Threading.Tasks.Task PerformOneFormSelection(Task task, Form form, EntryType entryType, List<string> taskListParams = null)
        {
            // The flag keeps at most one subscription alive; the handler removes itself and clears
            // the flag on the first message, so each subscription opens at most one form page. The
            // handler keeps the entryType of the call that subscribed, but it reads _selectedForm
            // only when the message arrives.
            if (form.CheckFlag(FormFlags.RequiresCustomerSelection) && !_isSubscribedForMessageAfterCustomerSelected)
            {
                _isSubscribedForMessageAfterCustomerSelected = true;
                MessagingCenter.Subscribe<string, DataModels.DatabaseTables.Poi>(this, Messages.Message_AfterCustomerSelected, (s, customerPoi) =>
                {
                    _isSubscribedForMessageAfterCustomerSelected = false;
                    MessagingCenter.Unsubscribe<string, DataModels.DatabaseTables.Poi>(this, Messages.Message_AfterCustomerSelected);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await _navigation.PushModalAsyncSingle(
                            new FormFieldsPageX1(entryType, _selectedForm, null, customerPoi, null, null, null, null, null, null, null, null, false, null));
                    });
                });
            }

            // Set before the customer search page is pushed, so the handler above finds it when
            // the selected customer comes back.
            _selectedForm = new Form(form);

            if (form.CheckFlag(FormFlags.RequiresCustomerSelection))
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // The alert is awaited before the search page is pushed, so the search opens
                    // only after the user dismisses it.
                    await MyUtils.AlertAsync(Strings.YouHaveToSelectCustomerBeforeYouFillTheForm, Strings.Attention, Strings.OK);
                    await _navigation.PushModalAsyncSingle(new PoiSearchPageX1(false, PoiType.Customer));
                });
            }
            else
            {
                await MyUtils.ExecuteAsyncTaskWithProgressDialogAsync("PerformOneFormSelection", async () =>
                {
                    await GetOutboxItemAndOpenForm(task, form, entryType, taskListParams);
                }, true);
            }
        }

        /// <summary>
        /// Loads the task's previous form-fill outbox item, if any, and opens the form page with it
        /// so an earlier entry can be continued.
        /// </summary>
        private async System.Threading.Tasks.Task GetOutboxItemAndOpenForm(Task task, Form form, EntryType entryType, List<string> taskListParams = null)
        {
            // In offline mode with the download-and-continue flag the user only gets a toast; the
            // outbox lookup below still runs.
            if (Config.IsOfflineMode && task.CheckFlags(TaskFlags.AllowMobileToDownloadLatestEntriesAndContinueEditingThem))
            {
                MyUtils.Toast(Strings.NoInternetCantLoadFormData);
            }

            var outboxItem = await _outboxService.GetOutboxItemFromPreviousTaskFormFill(task, form);
            if (outboxItem != null)
            {
                // A previous entry made with a different form switches the page to that form. If
                // that form is not available locally, form becomes null, no page opens at all, and
                // only a log line is written.
                if (!outboxItem.FormGuid.Equals(form.Guid))
                {
                    var newForm = _formsService.GetForm(outboxItem.FormGuid);
                    if (newForm != null)
                    {
                        form = newForm;
                    }
                    else
                    {
                        form = null;
                        Logger.GetLogger().Information("Couldn't load form to show the last entry returned from the server");
                    }
                }
            }

            if (form != null)
            {
                // The page is built on the calling thread and only the push is moved to the UI
                // thread, and that push is not awaited here.
                var formFieldsPage = new FormFieldsPageX1(entryType, form, task, null, outboxItem, null, null, null, null, null, null, null, true, taskListParams);
                Device.BeginInvokeOnMainThread(async () => { await _navigation.PushModalAsyncSingle(formFieldsPage); });
            }
        }

        /// <summary>
        /// Maps a command to the entry type sent for it. Reassign and ReassignToMe share
        /// ReassignTask, and any command without a case keeps the starting value ConfirmTask.
        /// </summary>
        private static EntryType TaskCommandToEntryType(TaskCommands taskCommand)
        {
            var entryType = EntryType.ConfirmTask;

            switch (taskCommand)
            {
                case TaskCommands.Confirm:
                    entryType = EntryType.ConfirmTask;
                    break;
                case TaskCommands.TaskLoading:
                    entryType = EntryType.TaskLoading;
                    break;
                case TaskCommands.EnRoute:
                    entryType = EntryType.EnRouteToTask;
                    break;
                case TaskCommands.Start:
                    entryType = EntryType.StartTask;
                    break;
                case TaskCommands.TaskUnloading:
                    entryType = EntryType.TaskUnloading;
                    break;
                case TaskCommands.Suspend:
                    entryType = EntryType.SuspendTask;
                    break;
                case TaskCommands.RescheduleTaskRequest:
                    entryType = EntryType.RescheduleTaskRequest;
                    break;
                case TaskCommands.Close:
                    entryType = EntryType.CloseTask;
                    break;
                case TaskCommands.SuspendAndClose:
                    entryType = EntryType.SuspendAndCloseTask;
                    break;
                case TaskCommands.NotDone:
                    entryType = EntryType.TaskNotDone;
                    break;
                case TaskCommands.FormFill:
                    entryType = EntryType.TaskFormFill;
                    break;
                case TaskCommands.Reassign:
                case TaskCommands.ReassignToMe:
                    entryType = EntryType.ReassignTask;
                    break;
                case TaskCommands.Decline:
                    entryType = EntryType.DeclineTask;
                    break;
                case TaskCommands.Arrived:
                    entryType = EntryType.ArrivedToTask;
                    break;
                case TaskCommands.ReadyForReview:
                    entryType = EntryType.ReadyForReview;
                    break;
                case TaskCommands.Custom1:
                    entryType = EntryType.Custom1;
                    break;
                case TaskCommands.Custom2:
                    entryType = EntryType.Custom2;
                    break;
                case TaskCommands.Custom3:
                    entryType = EntryType.Custom3;
                    break;
                case TaskCommands.Custom4:
                    entryType = EntryType.Custom4;
                    break;
                case TaskCommands.CustomerVisits:
                    entryType = EntryType.RequestTaskCustomerVisits;
                    break;
            }
            return entryType;
        }
        
        /// <summary>
        /// Picks the icon for a command's button. Close and all four custom commands share the
        /// checkmark, and commands without a case, such as Reassign, ReassignToMe and
        /// CustomerVisits, get null.
        /// </summary>
        private static FileImageSource TaskCommandToFileImageSource(TaskCommands taskCommand)
        {
            switch (taskCommand)
            {
                case TaskCommands.Confirm:
                    return StyleKit.Icons.ConfirmWhite;
                case TaskCommands.TaskLoading:
                    return StyleKit.Icons.TaskLoadingWhite;
                case TaskCommands.EnRoute:
                    return StyleKit.Icons.EnRouteWhite;
                case TaskCommands.Arrived:
                    return StyleKit.Icons.ArrivedWhite;
                case TaskCommands.Start:
                    return StyleKit.Icons.StartWhite;
                case TaskCommands.TaskUnloading:
                    return StyleKit.Icons.TaskUnloadingWhite;
                case TaskCommands.Suspend:
                    return StyleKit.Icons.Suspend;
                case TaskCommands.Close:
                    return StyleKit.Icons.CheckmarkWhite;
                case TaskCommands.SuspendAndClose:
                    return StyleKit.Icons.SuspendAndClose;
                case TaskCommands.NotDone:
                    return StyleKit.Icons.NotDone;
                case TaskCommands.Decline:
                    return StyleKit.Icons.Cross;
                case TaskCommands.ReadyForReview:
                    return StyleKit.Icons.SearchWhite;
                case TaskCommands.RescheduleTaskRequest:
                    return StyleKit.Icons.TaskClock;
                case TaskCommands.Custom1:
                    return StyleKit.Icons.CheckmarkWhite;
                case TaskCommands.Custom2:
                    return StyleKit.Icons.CheckmarkWhite;
                case TaskCommands.Custom3:
                    return StyleKit.Icons.CheckmarkWhite;
                case TaskCommands.Custom4:
                    return StyleKit.Icons.CheckmarkWhite;
                case TaskCommands.FormFill:
                    return StyleKit.Icons.Form;
                default:
                    return null;
            }
        }
    }
}
