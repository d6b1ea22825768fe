/*
 * Opens the entry form for one or several selected tasks, or sends their entries without a form.
 * For one task, FindFormAndDisplayOrSendEntryWithoutForm looks for a form in three places in turn:
 * the last saved outbox entry, the task's first unblocked workflow step, and the first form for
 * the task type. The chosen form opens in FormFieldsPageX1; with no form, the entry goes to
 * CheckLocationRequirementsAndSendEntry unless settings require a form. SendReadyForReviewProcess
 * resumes a sent-for-review entry and hands off to that method when none is found. For several
 * tasks, they must share a status, allow grouped entries and resolve to one form before
 * FormFieldsPageX1MasterDetail opens; if no task has a form, each entry is sent directly, with a
 * progress dialog from ten tasks up. Both single-task paths write
 * _isNeedToOpenScannerAccordingToTaskWorkflowStep, and the reassign helpers queue an outbox entry
 * for _selectedTask and drop it from Tasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DeviceAPI_Android;
using Xamarin.Forms;
using Xamarin.Essentials;
using EldaVio.DataModels.DatabaseTables.Workflows;
using EldaVio.Globals;
using EldaVio.PageModels.Recursive;
using EldaVio.Pages;
using EldaVio.Pages.MasterDetailPages;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Acr.UserDialogs;
using ZXing;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.PageModels
{
    public partial class TasksPageModelX1 : BasePageModel
    {
        /// <summary>
        /// Resumes a task entry that was sent for review. The outbox lookup runs on a background
        /// thread while a loading indicator shows, and the indicator is hidden before any
        /// branching. The form is chosen in this order: the Guid inside the saved Form element,
        /// then the form of the first unblocked non-scanner workflow step, then the Guid at the top
        /// level of the item's data. With no saved item it falls back to
        /// FindFormAndDisplayOrSendEntryWithoutForm; with an item but no top-level Guid it sends
        /// the entry directly.
        /// </summary>
        private async System.Threading.Tasks.Task SendReadyForReviewProcess(Task task, EntryType entryType)
        {
            Form form = null;
            
            MyUtils.ShowLoading(Strings.Loading);
            // Get OutboxItem 
            OutboxItem outboxItem = await System.Threading.Tasks.Task.Run(async ()=> await _outboxService.GetOutboxItemFromPreviousSentForReviewSavedForm(task));
            
            MyUtils.HideLoading();
            
            if (outboxItem != null && !string.IsNullOrEmpty(outboxItem.Data))
            {
                var savedFormXml = outboxItem.Data.GetXMLTagValue("Form");
                if (!string.IsNullOrEmpty(savedFormXml))
                {
                    Logger.GetLogger().Information("SavedFormXml is not null");
                    var formGuid = savedFormXml.GetXMLTagValue(nameof(Guid));
                    if (!string.IsNullOrEmpty(formGuid))
                    {
                        // A non-empty tag value that is not in GUID format makes the Guid
                        // constructor throw FormatException, so only the empty case is guarded
                        // here.
                        form = _formsService.GetForm(new Guid(formGuid));
                        if (form != null)
                        {
                            Logger.GetLogger().Information("Form link to entry saved? - YES: {FormName} , form guid: {FormGuid}", form.Name, form.Guid);
                        }
                        else
                        {
                            Logger.GetLogger().Information("Form link to entry saved? - NO, form is null");
                        }
                    }
                    else
                    {
                        Logger.GetLogger().Information("Form link to entry saved? - NO, formGuid is null");
                    }
                }
                else
                {
                    Logger.GetLogger().Information("Form link to entry saved? - NO, SavedFormXml is null");
                }

                // The top-level Guid decides the branch: if it is present the form page is opened,
                // and if it is absent the entry is sent without showing a form.
                var guid = outboxItem.Data.GetXMLTagValue(nameof(Guid));
                if (!string.IsNullOrEmpty(guid))
                {
                    var taskWorkflowSteps = _taskWorkflowsService.GetTaskWorkflowSteps(task, entryType);

                    // List.Find returns the first step that is neither blocked by another task nor
                    // an automatic barcode-scanner step, or null when none matches.
                    var taskWorkflowStep = taskWorkflowSteps.Find(step => !step.IsBlockedByOtherTask && !step.CheckConditionFlags(ConditionFlags.AutomaticallyBarcodeScannerEntry));

                    // The scanner flag field is only written when a step matched; with no step it
                    // keeps whatever value an earlier call left.
                    if(taskWorkflowStep != null) _isNeedToOpenScannerAccordingToTaskWorkflowStep = taskWorkflowStep.CheckClientActionFlags(ClientActionFlags.OpenBarcodeScanner);
                   
                    if (taskWorkflowStep != null)
                    {
                        if (!taskWorkflowStep.FormGuid.Equals(Guid.Empty))
                        {
                            // A form recovered from the saved entry wins; the step's form is
                            // looked up only when that failed, honouring the unpublished-forms
                            // permission.
                            if(form == null)
                                form = _formsService.GetForm(taskWorkflowStep.FormGuid, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms));
                            
                            Logger.GetLogger().Debug("If there's no saved form then find from TaskWorkflowStep: {FormName}", form?.Name);
                        }
                    }

                    // This is the last fallback. The top-level Guid is already known to be
                    // non-empty but must still be in GUID format, and if this lookup also returns
                    // null the method ends without opening a page or sending anything.
                    if (form == null)
                        form = _formsService.GetForm(new Guid(guid));
                    
                    if (form!=null)
                    {
                        await MyUtils.ExecuteActionWithProgressDialogAsync("SendReadyForReviewProcess", () =>
                        {
                            Logger.GetLogger().Debug("TasksPageModelX1.SendReadyForReviewProcess - file outboxItem: {outboxItem}", outboxItem.Data);

                            // The page is built with ReadyForReview regardless of the entryType
                            // argument, with no task, and with the saved outbox item and the
                            // matched step, which may be null.
                            var formFieldsPage = new FormFieldsPageX1(EntryType.ReadyForReview, form, null, null, outboxItem, null, null, null, null, null, null, taskWorkflowStep);
                            // The push is queued to the main thread with BeginInvokeOnMainThread,
                            // so the progress-dialog action may return before the page is shown.
                            Device.BeginInvokeOnMainThread(async () => await _navigation.PushModalAsyncSingle(formFieldsPage));
                            
                        });
                    }
                }
                else
                {
                    Logger.GetLogger().Debug("TasksPageModelX1.SendReadyForReviewProcess - guid is null or empty");
                    // A saved item without a top-level Guid is treated as having no form, so the
                    // entry goes straight to the location check and send.
                    CheckLocationRequirementsAndSendEntry(task, entryType);
                }
            }
            else
            {
                Logger.GetLogger().Debug("TasksPageModelX1.SendReadyForReviewProcess - outboxItem is null");
                await FindFormAndDisplayOrSendEntryWithoutForm(task, entryType);
            }
        }
        /// <summary>
        /// Opens the form for one task's entry or sends the entry without one. isScanResult picks
        /// which workflow step applies: true takes the first unblocked step marked for automatic
        /// barcode-scanner entry, and false takes the first unblocked step without that mark.
        /// taskListParams is only forwarded to the form page. The last saved outbox item for the
        /// task number and entry type supplies a preferred form, and it is passed to the page even
        /// when it yields no form.
        /// </summary>
        private async System.Threading.Tasks.Task FindFormAndDisplayOrSendEntryWithoutForm(Task task, EntryType entryType, bool isScanResult= false,List<string> taskListParams=null)
        {
            // These are the candidate forms for the entry type and task type; the first one is
            // used only when no workflow step matched.
            var forms = _formsService.GetForms(entryType, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms), task.TaskTypeGuid);
            Form form = null;
            OutboxItem outboxItem = _outboxService.GetLastSavedByTaskNumAndEntryType(task.Number, entryType);
            // If there an entry saved for the task then for ReadyForReview we show the form with the entry data
            if (outboxItem != null && !string.IsNullOrEmpty(outboxItem.Data))
            {
                Logger.GetLogger().Information("Outbox is not null");
                var savedFormXml = outboxItem.Data.GetXMLTagValue("Form");
                if (!string.IsNullOrEmpty(savedFormXml))
                {
                    Logger.GetLogger().Information("SavedFormXml is not null");
                    var formGuid = savedFormXml.GetXMLTagValue(nameof(Guid));
                    if (!string.IsNullOrEmpty(formGuid))
                    {
                        form = _formsService.GetForm(new Guid(formGuid));
                        if (form != null)
                        {
                            Logger.GetLogger().Information("Form link to entry saved? - YES: {FormName} , form guid: {FormGuid}", form.Name, form.Guid);
                        }
                        else
                        {
                            Logger.GetLogger().Information("Form link to entry saved? - NO, form is null");
                        }
                    }
                    else
                    {
                        Logger.GetLogger().Information("Form link to entry saved? - NO, formGuid is null");
                    }
                }
                else
                {
                    Logger.GetLogger().Information("Form link to entry saved? - NO, SavedFormXml is null");
                }
            }

            List<TaskWorkflowStep> taskWorkflowSteps = _taskWorkflowsService.GetTaskWorkflowSteps(task, entryType);



            // Example: for steps [blocked scanner step, free scanner step, free plain step],
            // isScanResult true picks the free scanner step and false picks the free plain step.
            TaskWorkflowStep taskWorkflowStep = isScanResult ? taskWorkflowSteps.Find(step => !step.IsBlockedByOtherTask && step.CheckConditionFlags(ConditionFlags.AutomaticallyBarcodeScannerEntry)) : taskWorkflowSteps.Find(step => !step.IsBlockedByOtherTask && !step.CheckConditionFlags(ConditionFlags.AutomaticallyBarcodeScannerEntry));
            
            if (taskWorkflowStep != null) _isNeedToOpenScannerAccordingToTaskWorkflowStep = taskWorkflowStep.CheckClientActionFlags(ClientActionFlags.OpenBarcodeScanner);

            
            if (taskWorkflowStep != null)
            {
                if (!taskWorkflowStep.FormGuid.Equals(Guid.Empty))
                {
                    // As in SendReadyForReviewProcess, a form recovered from the saved entry takes
                    // precedence; the step's form is only a fallback.
                    if (form == null)
                        form = _formsService.GetForm(taskWorkflowStep.FormGuid, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms));
                    Logger.GetLogger().Information("If there's no saved form then find from TaskWorkflowStep: {FormName}", form?.Name);
                }
            }

            // A PreDeleted form makes the user choose. Deleting the saved form clears the choice
            // so the task-type fallback below can apply, Cancel ends the method, and any other
            // answer, such as continuing the old form, keeps it.
            if (form != null && form.Status==FormStatus.PreDeleted)
            {
                string updatedFormButton = Strings.FormWasUpdated;
                string deleteSavedFormButton = Strings.DeleteSavedForm;
                string continueOldFormButton = Strings.ContinueOldForm;
                string cancelButton = Strings.Cancel;
                string action = await MyUtils.ActionSheetAsync(updatedFormButton, string.Empty, null, default, deleteSavedFormButton, continueOldFormButton, cancelButton);
                
                if(action.Equals(deleteSavedFormButton)) form = null;
                else if (action.Equals(cancelButton)) return;
                

            }

            // The task-type fallback applies only when no step matched, so a matched step with an
            // empty FormGuid leaves form null and the entry is sent without a form or blocked as
            // required. Example: with no step and forms [A, B], A opens.
            if (taskWorkflowStep== null && form == null && forms != null && forms.Count > 0)
            {
                form = forms[0];
                Logger.GetLogger().Information("Form link to entry? - YES: {FormName}", form.Name);
            }

            if (form != null)
            {
                await MyUtils.ExecuteActionWithProgressDialogAsync("FindFormAndDisplayOrSendEntryWithoutForm",()=>
                {
                    // Unlike the ready-for-review page, this one gets the task, the possibly null
                    // outbox item, the step and taskListParams.
                    var formFieldsPage = new FormFieldsPageX1(entryType, form, task, null, outboxItem,null,null,null,null,null,null, taskWorkflowStep,true, taskListParams);
                    Device.BeginInvokeOnMainThread(async () => await _navigation.PushModalAsyncSingle(formFieldsPage));
                });
            }
            else
            {
                Logger.GetLogger().Information("Form link to entry? - NO");
                // When settings require a form for this entry, the user is told to refresh instead
                // of the entry being sent.
                if (CheckIsRequireSendingForm(task, entryType))
                {
                    Device.BeginInvokeOnMainThread(() => MyUtils.Alert(Strings.FormIsRequiredPleaseRefresh, Strings.Attention, Strings.OK));
                }
                else
                {
                    CheckLocationRequirementsAndSendEntry(task, entryType);
                }
            }
        }

        /// <summary>
        /// Opens one shared form for several selected tasks, or sends each entry without a form.
        /// The checks run in order, and each failure ends the method with an alert: first the
        /// multi-entry permission or count limit, then equal statuses, then whether each task
        /// allows grouped entries. The form is then resolved per task, and there are three
        /// outcomes: no task has any form, all tasks share one form, or the forms differ.
        /// </summary>
        private async System.Threading.Tasks.Task FindFormAndDisplayForMultipleTasks(List<Task> tasks, EntryType entryType, bool fromTasks=false)
        {
            Form form = null;
            // None marks that no task has been seen yet; the first task sets the status and each
            // later task must match it. Example: statuses S1, S1, S2 stop at the third task with a
            // mismatch.
            TaskStatus? taskStatus = TaskStatus.None;
            var allTasksHasSameForm = true;
            var allTasksHasSameTaskStatus = true;
            var someTasksHasFormLinked = false;
            var taskHasFormWorkflow = false;
            var isAllowedSendEntryWithCluster = true;
            TaskWorkflowStep taskWorkflowStep = null;

            // Without the unrestricted multi-entry permission, the selection is allowed only when
            // the limit permission is set and the task count is within the per-entry-type limit.
            // Example: with a limit of 5, selecting 6 tasks shows TooManyTasks. A null list makes
            // the lifted comparison false and also shows the alert.
            if (!Config.CheckPermissions4(Permissions4.AllowTasksMultiEntries))
            {
                if (!(Config.CheckPermissions5(Permissions5.LimitMultipleTaskSelectionByEntry) &&
                    tasks?.Count <= GetEntryTasksMultiselectLimit(entryType)))
                {

                    await MyUtils.AlertAsync(Strings.TooManyTasks);
                    return;
                }
            }

            foreach (var item in tasks)
            {
                if (taskStatus != TaskStatus.None && taskStatus != item.Status)
                {
                    allTasksHasSameTaskStatus = false;
                    break;
                }
                taskStatus = item.Status;
            }

            if (!allTasksHasSameTaskStatus)
            {
                Device.BeginInvokeOnMainThread(() => MyUtils.AlertAsync(Strings.TheSelectedTasksDontHaveTheSameStatus,
                Strings.Attention, Strings.OK));
                return;
            }

            // A single task that forbids grouped entries blocks the whole selection.
            foreach (var task in tasks)
            {
                //check for each task is its allowed to send entry
                if (IsTaskNotAllowedSendEntryByCluster(task))
                {
                    isAllowedSendEntryWithCluster = false;
                    break;
                }
            }

            if (!isAllowedSendEntryWithCluster)
            {
                Device.BeginInvokeOnMainThread(() => MyUtils.AlertAsync(Strings.ThisTaskIsNotAllowedToSendEntriesAsPartOfGroupedEntries,
                    Strings.Attention, Strings.OK));
                return;
            }
            // form keeps the first form found, and allTasksHasSameForm is cleared by any later
            // mismatch or by a task with no form at all. taskWorkflowStep is overwritten on each
            // pass, so after the loop it holds the last task's matched step, possibly null, and
            // that is what the master-detail page receives.
            foreach (var task in tasks)
            {
                var taskWorkflowSteps = _taskWorkflowsService.GetTaskWorkflowSteps(task, entryType);

                taskWorkflowStep = taskWorkflowSteps.Find(step => !step.IsBlockedByOtherTask && !step.CheckConditionFlags(ConditionFlags.AutomaticallyBarcodeScannerEntry) );
                bool hasLinkedForm = false;
                if (taskWorkflowStep != null)
                {
                    if (!taskWorkflowStep.FormGuid.Equals(Guid.Empty))
                    {
                        Form taskWorkflowStepForm =
                            _formsService.GetForm(taskWorkflowStep.FormGuid,
                                Config.CheckPermissions2(Permissions2.ViewUnpublishedForms));

                        // When a step's form cannot be retrieved, an error is logged and an alert
                        // is started without awaiting it. hasLinkedForm stays false, so the task
                        // falls back to its type's forms below.
                        if (taskWorkflowStepForm == null)
                        {
                            Logger.GetLogger().Error(
                                "In TaskPageModelX1.cs->FindFormAndDisplayForMultipleTasks, Form {FormGuid} exists but not published.",
                                taskWorkflowStep.FormGuid.ToString());
                            MyUtils.AlertAsync(Strings.NoFormFoundPleaseContactSystemAdministrator, null, Strings.OK);
                        }
                        else
                        {
                            hasLinkedForm = true;
                            taskHasFormWorkflow = true;
                            someTasksHasFormLinked = true;

                            if (form == null)
                            {
                                form = taskWorkflowStepForm;
                            }
                            else
                            {
                                if (!form.Guid.Equals(taskWorkflowStepForm?.Guid))
                                {
                                    allTasksHasSameForm = false;
                                }
                            }
                        }
                    }

                }

                // Tasks without a step form are compared by the first form of their task type.
                // Example: type forms [A] for the first task and [B] for the second leave form at
                // A and set allTasksHasSameForm to false.
                if (!hasLinkedForm)
                {
                    var forms = _formsService.GetForms(entryType, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms), task.TaskTypeGuid);
                    if (forms != null && forms.Count > 0)
                    {
                        someTasksHasFormLinked = true;

                        if (form == null)
                        {
                            form = forms[0];
                        }
                        else
                        {
                            if (!form.Guid.Equals(forms[0].Guid))
                            {
                                allTasksHasSameForm = false;
                            }
                        }
                    }
                    else
                    {
                        allTasksHasSameForm = false;
                    }

                }
            }

            // When no step supplied a form, every task's type forms are compared again by the same
            // rules as above, updating the same form and flags.
            if (!taskHasFormWorkflow)
            {
                tasks.ForEach(task =>
                {
                    var forms = _formsService.GetForms(entryType, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms), task.TaskTypeGuid);
                    if (forms != null && forms.Count > 0)
                    {
                        someTasksHasFormLinked = true;

                        if (form == null)
                        {
                            form = forms[0];
                        }
                        else
                        {
                            if (!form.Guid.Equals(forms[0].Guid))
                            {
                                allTasksHasSameForm = false;
                            }
                        }
                    }
                    else
                    {
                        allTasksHasSameForm = false;
                    }
                });
            }

            if(form!=null)
                Logger.GetLogger().Debug("If there's no saved form then find from link or TaskWorkflowStep: {FormName}", form.Name);
            

            // No task has a form, so each entry is sent directly after the optional confirmation,
            // and multi-selection mode is switched off first.
            if (!someTasksHasFormLinked)
            {
                if (Config.IsWarningBeforeSendingTaskOn)
                {
                    if (await IsCancelSendEntryNeeded())
                    {
                        return;
                    }
                }

                IsMultiSelectionMode = false;
                
                // With fewer than ten tasks, the entries are sent in a loop on the current thread
                // and the list change is broadcast on the main thread. From ten up, the work is
                // queued to the main thread behind a progress dialog, so OpenScanner below runs
                // without waiting for those sends.
                if (tasks.Count < 10)
                {
                    tasks.ForEach(t => SendEntry(t, entryType));
                    Device.BeginInvokeOnMainThread(()=> MessagingCenter.Send("", Shared.Globals.Messages.Message_TaskListChangedInTransactions));
                }
                else
                {
                    // sentCount and totalCount are shared fields that drive the dialog title and
                    // percentage; they are reset here before the queued work starts.
                    sentCount = 0;
                    totalCount = tasks.Count;
                    
                    Device.BeginInvokeOnMainThread(async()=>
                    {
                        using var progressDialog = MyUtils.Progress(Strings.SendingEntry, null, null, true);
                        
                        progressDialog.Title = $"{Strings.SendingEntry}\n{ sentCount} / { totalCount}";
                        // Percentage example: after 3 of 12 tasks, (int)(3 / 12f * 100) gives 25;
                        // the zero guard shows 0 before the first send.
                        progressDialog.PercentComplete = sentCount == 0 ? 0 : (int)(sentCount / (float)totalCount * 100);

                        await System.Threading.Tasks.Task.Run(new Action(() =>
                        {
                            // IsSendingEntriesInTasks stays set for the whole background send loop
                            // and is cleared after it.
                            Config.IsSendingEntriesInTasks = true;
                            foreach (var t in tasks)
                            {
                                SendEntry(t, entryType, true);
                                sentCount++;
                                progressDialog.Title = $"{Strings.SendingEntry}\n{ sentCount} / { totalCount}";
                                progressDialog.PercentComplete = sentCount == 0 ? 0 : (int)(sentCount / (float)totalCount * 100);
                            }
                            Config.IsSendingEntriesInTasks = false;
                        }));
                        
                        MyUtils.ShowLoading(Strings.Loading);
                        // The list-changed message is sent from a background thread while a
                        // loading indicator covers the wait.
                        await System.Threading.Tasks.Task.Run(()=> MessagingCenter.Send("", Shared.Globals.Messages.Message_TaskListChangedInTransactions));
                        MyUtils.HideLoading();

                    });

                }
                OpenScanner();
            }
            else if (allTasksHasSameForm)
            {
                // The tasks share one form, which opens in a single master-detail page for all of
                // them, with the last task's matched step, after the optional confirmation.
                if (Config.IsWarningBeforeSendingTaskOn)
                {
                    if (await IsCancelSendEntryNeeded())
                    {
                        return;
                    }
                }

                IsMultiSelectionMode = false;
               
                if (form != null)
                {
                    await _navigation.PushModalAsyncSingle(new FormFieldsPageX1MasterDetail(entryType, form, tasks, "", taskWorkflowStep));
                }
                else
                    MyUtils.AlertAsync(Strings.NoFormFoundPleaseContactSystemAdministrator, null, Strings.OK);


                if (!string.IsNullOrEmpty(TextToSearch))
                {
                    TextToSearch = "";
                }

            }
            else
            {
                // This branch is reached when at least one task has a form but the tasks resolve
                // to different forms or some have none.
                Device.BeginInvokeOnMainThread(()=> MyUtils.AlertAsync(Strings.TheSelectedTasksAreNotLinkedToTheSameForm,
                    Strings.Attention, Strings.OK));
            }
        }
        /// <summary>
        /// Sends the entries one at a time, awaiting a separate background Task.Run for each task
        /// so the sends never overlap. progress receives the running value of the shared sentCount
        /// field, which this method increments but does not reset: starting from 0 with three
        /// tasks, it reports 1, 2 and 3.
        /// </summary>
        async System.Threading.Tasks.Task SendMultiEntriesWithProgressDialogAsync(List<Task> tasks, EntryType entryType, IProgress<int> progress)
        {
            foreach (var t in tasks)
            {
                await System.Threading.Tasks.Task.Run(() => SendEntry(t, entryType, true));
                sentCount++;
                progress?.Report(sentCount);
            }


        }
        /// <summary>
        /// Decides whether an entry of this type may only be sent with a form. A missing setting
        /// for the type means no. Yes requires a form for every task; ByTaskType requires one only
        /// when the task has a task type carrying RequireSendingFormWithEntry; any other option
        /// means no. Example: ByTaskType with a null TaskType returns false. Both inputs and the
        /// result are logged.
        /// </summary>
        bool CheckIsRequireSendingForm(Task task, EntryType entryType)
        {
            if (!Config.RequireSendingFormOptions.ContainsKey(entryType))
            {
                return false;
            }

            RequireSendingFormOptions requireSendingFormOptions = Config.RequireSendingFormOptions[entryType];

            bool isRequire = requireSendingFormOptions == RequireSendingFormOptions.Yes;

            bool isRequireByTaskType = requireSendingFormOptions == RequireSendingFormOptions.ByTaskType &&
                                       task.TaskType != null && task.TaskType.CheckFlags(TaskTypeFlags.RequireSendingFormWithEntry);

            bool result = isRequire || isRequireByTaskType;

            string isRequireByTaskTypeText = isRequireByTaskType ? "YES" : "NO";

            Logger.GetLogger().Information("Employee profile :Entry > require send form: {requireSendingFormOptions}, entryType: {EntryType}", requireSendingFormOptions, entryType);

            string taskTypeName= "task Type is NULL";

            if(task.TaskType != null && task.TaskType.Name!=null)
                taskTypeName = task.TaskType.Name;

            Logger.GetLogger().Information("Task Type : Entry > require send form: {taskTypeRequireSendingFormText}, task type name: {taskTypeName}, result: {Result}", isRequireByTaskTypeText, taskTypeName, result);

            return result;
        }

        /// <summary>
        /// Asks whether to reassign _selectedTask to the current employee, showing the task's
        /// number in the message; only Yes queues the reassignment.
        /// </summary>
        public async System.Threading.Tasks.Task ShowReassignToMeQuestion()
        {
            if (await MyUtils.ConfirmAsync(string.Format(Strings.ReassignTaskToMeQuestion, _selectedTask.Number),
                Strings.Attention, Strings.Yes, Strings.No))
            {
                SendReassignTask(Config.EmployeeGuid);
            }
        }
        /// <summary>
        /// Queues a reassignment of _selectedTask to employeeGuid and removes the task from view at
        /// once, without waiting for the outbox to be sent.
        /// </summary>
        void SendReassignTask(Guid employeeGuid)
        {
            // The three display texts come from the first three entries of
            // TaskSentEntryDisplayCustomization, so it must hold at least three. The payload is
            // XML fragments carrying the task number and the new employee GUID.
            var outboxItem = new OutboxItem(MyUtils.GetCurrentDateTime(), EntryType.ReassignTask,
            MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[0], entryType: EntryType.ReassignTask, task: _selectedTask),
            MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[1], entryType: EntryType.ReassignTask, task: _selectedTask),
            MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[2], entryType: EntryType.ReassignTask, task: _selectedTask), 
                $"<TaskNum>{_selectedTask.Number}</TaskNum>" +
                $"<NewEmployeeGuid>{employeeGuid}</NewEmployeeGuid>");


            // The item is stored before the task is hidden, so if Insert throws, the task stays
            // visible.
            _outboxService.Insert(ref outboxItem);


            // The task is hidden in storage and removed from the bound Tasks list, and then other
            // pages are told that the list changed.
            _tasksService.SetTaskHiddenToTrue(_selectedTask);
            Tasks.Remove(_selectedTask);
            Device.BeginInvokeOnMainThread(()=> MessagingCenter.Send("", Shared.Globals.Messages.Message_TaskListChangedInTransactions));
            // The toast tells the user whether sending waits because of offline mode or follows
            // shortly.
            MyUtils.Toast(Config.IsOfflineMode
                ? Strings.EntryWillBeSentLater
                : Strings.EntryWillBeSentSoon);
        }
        /// <summary>
        /// Builds two XML fragments from the task number and GUID, without a root element. Example:
        /// number 42 gives &lt;TaskNum&gt;42&lt;/TaskNum&gt; followed by the TaskGuid element.
        /// </summary>
        private static string BuildTaskDataXML(Task task)
        {
            return "<TaskNum>" + task.Number + "</TaskNum>" + "<TaskGuid>" + task.Guid.ToString() + "</TaskGuid>";
            
        }
    }
}
