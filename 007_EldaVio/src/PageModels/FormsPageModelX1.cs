/*
 * Loads and shows the list of forms a user can fill, for a given entry type and optionally a task.
 * The constructor resolves the services and starts RefreshFormsList through a progress dialog.
 * That method builds _allForms in stages: first the task's unblocked workflow step forms, then,
 * for task form fills, forms derived from a saved outbox item, and finally every form for the
 * entry type. It then builds DisplayForms on the main thread by filtering _allForms with
 * FilterString. Editing FilterString re-filters the cached _allForms without reloading. Tapping a
 * form either asks for a customer first or opens the fields page, possibly with a previously saved
 * entry.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
    public class FormsPageModelX1 : BasePageModel
    {
        /// <summary>
        /// Unfiltered forms from the last load. It stays null until the first RefreshFormsList
        /// call, and FilterString relies on that to skip filtering before anything is loaded.
        /// </summary>
        private List<Form> _allForms;

        private string _title = Strings.Forms;
        public string Title
        {
            get { return _title; }
            set
            {
                // The ordinal comparison raises PropertyChanged only when the text really changes.
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }
        private List<Form> _displayForms;
        public List<Form> DisplayForms
        {
            get { return _displayForms; }
            set
            {
                // Equals on lists is a reference comparison, so assigning a freshly built list
                // always notifies, even with the same contents.
                if (Equals(_displayForms, value)) return;
                _displayForms = value;
                RaisePropertyChanged(() => DisplayForms);
            }
        }
        private Form _selectedForm;
        public Form SelectedForm
        {
            get { return _selectedForm; }
            set
            {
                if (Equals(_selectedForm, value)) return;
                _selectedForm = value;
                RaisePropertyChanged(() => SelectedForm);
            }
        }

        private bool _isGrouped;
        /// <summary>
        /// Set true when at least one loaded form has a FormCategory.
        /// </summary>
        public bool IsGrouped
        {
            get { return _isGrouped; }
            set
            {
                if (_isGrouped == value) return;
                _isGrouped = value;
                RaisePropertyChanged(() => IsGrouped);
            }
        }

        private bool _isNotShowingAll;
        /// <summary>
        /// True when the list holds only the forms matched from a saved outbox item for the task.
        /// ShowAllForms clears it when it loads the full list.
        /// </summary>
        public bool IsNotShowingAll
        {
            get { return _isNotShowingAll; }
            set
            {
                if (_isNotShowingAll == value) return;
                _isNotShowingAll = value;
                RaisePropertyChanged(() => IsNotShowingAll);
            }
        }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set
            {
                if (_isRefreshing == value) return;
                _isRefreshing = value;
                RaisePropertyChanged(() => IsRefreshing);
            }
        }

        private string _filterString = "";
        public string FilterString
        {
            get { return _filterString; }
            set
            {
                if (string.Equals(_filterString, value, StringComparison.Ordinal))
                    return;
                // A null assignment is stored as empty, so the Contains filter in CreateFormsList
                // never sees a null search string.
                _filterString = value ?? string.Empty;
                RaisePropertyChanged(() => FilterString);

                // Before the first load finishes there is nothing to filter, so typing does
                // nothing until _allForms is set.
                if (_allForms != null)
                {
                    CreateFormsList(_allForms, string.IsNullOrEmpty(_filterString) ? string.Empty : _filterString, IsGrouped);
                }
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                // The getter builds a new Command on every read, so a binding gets a fresh
                // instance each time it asks for one.
                return new Command(async () => 
                { 
                    await DataSync(); 
                });
            }
        }
        /// <summary>
        /// The initial load task, started in the constructor, so callers can await the first list
        /// being built.
        /// </summary>
        public Task Init { get; }

        private ICommand _backCommand;
        public ICommand BackCommand
        {
            get
            {
                return _backCommand;
            }
            set
            {
                if (Equals(_backCommand, value))
                {
                    return;
                }
                _backCommand = value;
                RaisePropertyChanged(() => BackCommand);
            }
        }

        private ICommand _SavedFormsCommand;
        public ICommand SavedFormsCommand
        {
            get
            {
                return _SavedFormsCommand;
            }
            set
            {
                if (Equals(_SavedFormsCommand, value))
                {
                    return;
                }
                _SavedFormsCommand = value;
                RaisePropertyChanged(() => SavedFormsCommand);
            }
        }

        private bool _needToPop;
        public bool NeedToPop
        {
            get { return _needToPop; }
            private set
            {
                if (_needToPop == value) return;
                _needToPop = value;
                RaisePropertyChanged(nameof(NeedToPop));
            }
        }

        private bool _isNeedToCollapseAllOnFirstAppearing;
        /// <summary>
        /// Set true after a list of more than one form is shown, so the page can collapse its
        /// groups when it first appears.
        /// </summary>
        public bool IsNeedToCollapseAllOnFirstAppearing
        {
            get { return _isNeedToCollapseAllOnFirstAppearing; }
            set
            {
                if (_isNeedToCollapseAllOnFirstAppearing == value) return;
                _isNeedToCollapseAllOnFirstAppearing = value;
                RaisePropertyChanged(() => IsNeedToCollapseAllOnFirstAppearing);
            }
        }


        private readonly IOutboxService _outboxService;
        private readonly IFormsService _formsService;
        private readonly INavigation _navigation;
        private readonly EntryType _entryType;
        private readonly Guid _typeRelatedFilterGuid;
        private readonly EldaVio.Shared.DataModels.DatabaseTables.Task _task;
        private readonly EldaVio.Shared.DataModels.DatabaseTables.OutboxItem _outboxItem;
        private readonly ITransactionsService _transactionsService;
        private readonly ITaskWorkflowsService _taskWorkflowsService;
        private readonly IFilesService _filesService;
        private readonly ITasksService _tasksService;
        private readonly ICatalogItemsService _catalogItemsService;
        /// <summary>
        /// Optional callback run after a list of more than one form has been displayed.
        /// </summary>
        private Action _onIsGroupedFinished;
        #region constructors
        public FormsPageModelX1(INavigation navigation, EntryType entryType, Guid typeRelatedFilterGuid, EldaVio.Shared.DataModels.DatabaseTables.Task task, Action onIsGroupedFinished = null, EldaVio.Shared.DataModels.DatabaseTables.OutboxItem outboxItem = null)
        {
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            _navigation = navigation;
            _formsService = IOCContainer.Container.Resolve<IFormsService>();
            _transactionsService = IOCContainer.Container.Resolve<ITransactionsService>();
            _taskWorkflowsService = IOCContainer.Container.Resolve<ITaskWorkflowsService>();
            _filesService = IOCContainer.Container.Resolve<IFilesService>();
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
            _catalogItemsService = IOCContainer.Container.Resolve<ICatalogItemsService>();
            _entryType = entryType;
            _typeRelatedFilterGuid = typeRelatedFilterGuid;
            _task = task;
            _outboxItem = outboxItem;
            _onIsGroupedFinished = onIsGroupedFinished;

            // Loading starts here, during construction, and the running task is kept in Init
            // rather than awaited.
            this.Init = InitList();

            // Whether the command can run is decided by CanPopPage.
            this.BackCommand = new Command(async () => await NavigationPopModalAsync(_navigation), () => CanPopPage());
            this.SavedFormsCommand = new Command(() =>
            {
                // The modal push is marshalled to the main thread so the command behaves the same
                // whichever thread calls it.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    Logger.GetLogger().Debug("PushModalAsync of SavedFormsPageX1");
                    await _navigation.PushModalAsync(new EldaVio.Pages.SavedFormsPageX1());
                });
            }
            );
        }
        #endregion

        #region methods
        private async Task InitList()
        {
            await RefreshListWithProgressDialog();
        }

        private async Task RefreshListWithProgressDialog()
        {
            // Runs the synchronous RefreshFormsList inside the helper's progress dialog.
            await MyUtils.ExecuteActionWithProgressDialogAsync(nameof(RefreshListWithProgressDialog), RefreshFormsList);
        }

        public void RefreshFormsList()
        {
            // Reset on every call, so the stages below decide the whole list afresh.
            _allForms = new List<Form>();

            if(_task != null)
            {
                var taskWorkflowSteps = _taskWorkflowsService.GetTaskWorkflowSteps(_task, _entryType);
                if (taskWorkflowSteps.Any())
                {
                    // Steps blocked by another task are left out, so their forms are not offered.
                    var notBlockedTaskWorkflowSteps = taskWorkflowSteps?.FindAll(step => !step.IsBlockedByOtherTask);
                    notBlockedTaskWorkflowSteps?.ForEach(step =>
                    {
                        // Unpublished forms are included only when the user has
                        // ViewUnpublishedForms. Steps whose form cannot be loaded are skipped.
                        var form = _formsService.GetForm(step.FormGuid, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms));
                        if (form != null) _allForms.Add(form);
                    });
                }

                // This fallback applies only to task form fills where the workflow steps gave no
                // forms.
                if (_task != null && !_allForms.Any() && _entryType == EntryType.TaskFormFill)
                {
                    var outboxItemSelected = _outboxItem;
                    // An outbox item passed to the constructor takes priority. Otherwise the last
                    // saved item for the task number is used.
                    if (_outboxItem is null)
                        outboxItemSelected = _outboxService.GetLastSavedByTaskNum(_task.Number);

                    if (outboxItemSelected != null)
                    {
                        var forms = _formsService.GetFormsForTaskFormFillByCatalogItems(
                            _task, 
                            outboxItemSelected, 
                            Config.CheckPermissions2(Permissions2.ViewUnpublishedForms)
                        );
                        // A null result leaves _allForms empty. An empty list sets IsNotShowingAll
                        // to false, and the general load below then replaces it. For example, zero
                        // matched forms give the full entry type list with the flag off.
                        if (forms is null)
                            IsNotShowingAll = false;
                        else
                        {
                            IsNotShowingAll = forms.Any();
                            _allForms = forms;
                        }
                    }
                }
            }

            // Last resort, and also the path when there is no task: every form for the entry type,
            // narrowed by _typeRelatedFilterGuid.
            if (!_allForms.Any())
                _allForms = _formsService.GetForms(_entryType, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms), _typeRelatedFilterGuid);

            IsGrouped = _allForms.Any(x => x.FormCategory != null);

            // RefreshFormsList can run on a background thread from DataSync, so the bound
            // properties are updated on the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (_allForms != null && _allForms.Count > 0)
                {
                    CreateFormsList(_allForms, FilterString, this.IsGrouped);

                    // With exactly one visible form, the collapse flag and the callback are
                    // skipped.
                    if (DisplayForms.Count == 1)
                        return;

                    IsNeedToCollapseAllOnFirstAppearing = true;
                    _onIsGroupedFinished?.Invoke();
                }
                else
                {
                    // No forms at all clears the list and alerts the user.
                    DisplayForms = null;
                    MyUtils.Alert(EldaVio.Globals.Strings.ThereAreNoFormsToFill, EldaVio.Globals.Strings.Attention, EldaVio.Globals.Strings.OK);
                }
            });
        }

        /// <summary>
        /// Drops any task-specific narrowing and loads the full list for the entry type. The
        /// display and alert path is the same as in RefreshFormsList.
        /// </summary>
        public void ShowAllForms()
        {
            IsNotShowingAll = false;
            _allForms = _formsService.GetForms(_entryType, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms), _typeRelatedFilterGuid);

            IsGrouped = _allForms.Any(x => x.FormCategory != null);

            Device.BeginInvokeOnMainThread(() =>
            {
                if (_allForms?.Count > 0)
                {
                    CreateFormsList(_allForms, FilterString, this.IsGrouped);

                    if (DisplayForms.Count == 1)
                        return;

                    IsNeedToCollapseAllOnFirstAppearing = true;
                    _onIsGroupedFinished?.Invoke();
                }
                else
                {
                    DisplayForms = null;
                    MyUtils.Alert(EldaVio.Globals.Strings.ThereAreNoFormsToFill, EldaVio.Globals.Strings.Attention, EldaVio.Globals.Strings.OK);
                }
            });
        }

        private void CreateFormsList(List<Form> forms, string search, bool isgrouped)
        {
            // The match is case-insensitive because both sides are lowercased, and an empty search
            // keeps every form. For example, the search "Visit" keeps a form named "site visit".
            // The isgrouped argument does not change the result.
            var query = forms.Where(x => x.Name.ToLower().Contains(search.ToLower()));
            DisplayForms = query.Select(o => o).ToList();
        }
        /// <summary>
        /// Builds one group per category name from the forms whose name contains the current
        /// FilterString, matched case-insensitively. An empty filter includes every form. Forms
        /// without a category go under the General group. Within a group, forms keep their input
        /// order.
        /// </summary>
        private IEnumerable<GroupedFormModel> GetAsGroups(List<Form> newForms, string search)
        {
            string groupName = "";

            List<GroupedFormModel> groupedFormModelList = new List<GroupedFormModel>();

            foreach (Form form in newForms)
            {
                if (string.IsNullOrEmpty(FilterString) || form.Name.ToLower().Contains(FilterString.ToLower()))
                {
                    if (form.FormCategory is null)
                    {
                        groupName = EldaVio.Globals.Strings.General;
                    }
                    else
                    {
                        groupName = form.FormCategory.Name;
                    }
                    // The group lookup uses an exact, case-sensitive name comparison, so "Sales"
                    // and "sales" would make two groups.
                    var _GroupedTrackingItemToDisplay = groupedFormModelList.FirstOrDefault(t => t.Name.Equals(groupName));

                    if (_GroupedTrackingItemToDisplay is null)
                    {
                        _GroupedTrackingItemToDisplay = new GroupedFormModel() { Name = groupName };
                        _GroupedTrackingItemToDisplay.Add(form);
                        groupedFormModelList.Add(_GroupedTrackingItemToDisplay);
                    }
                    else
                    {
                        _GroupedTrackingItemToDisplay.Add(form);
                    }
                }
            }

            // Ordinal sorting orders by character code, so uppercase names come before lowercase
            // ones: "Zeta" sorts ahead of "alpha".
            groupedFormModelList.Sort((groupedForm1, groupedForm2) =>
            {
                return string.Compare(groupedForm1.Name, groupedForm2.Name, StringComparison.Ordinal);
            });

            return groupedFormModelList;
        }

        private async Task DataSync()
        {
            // The loading indicator is disposed when the block exits, including after an
            // exception.
            using (MyUtils.Loading(EldaVio.Globals.Strings.Loading))
            {
                await _transactionsService.GetTransactionsAsync();
                // The form list is rebuilt only when the transaction fetch has set the
                // form-list-changed flag. Otherwise the current list stays as it is.
                if (Config.IsFormListChangedInTransactions)
                {
                    // The rebuild runs off the UI thread, and RefreshFormsList marshals its own UI
                    // updates back.
                    await Task.Run(() =>
                    {
                        // load forms
                        RefreshFormsList();

                    });
                }
            }
        }
        private async Task<bool> IsCancelSendEntryNeeded()
        {
            // The result is inverted: it returns true when the user answers No to sending the
            // report, and false when they confirm.
            return await MyUtils.ConfirmAsync(EldaVio.Globals.Strings.AreYouSureYouWantToSendTheReport, EldaVio.Globals.Strings.Attention, EldaVio.Globals.Strings.Yes, EldaVio.Globals.Strings.No) ? false : true;
        }
        #endregion

        public async Task OnFormClick(Form form)
        {
            // Forms that need a customer copy themselves into SelectedForm, alert the user, and
            // then open the customer search page instead of the fields page.
            if (form.CheckFlag(FormFlags.RequiresCustomerSelection))
            {
                // form requires poi selection
                SelectedForm = new Form(form);
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await MyUtils.AlertAsync(EldaVio.Globals.Strings.YouHaveToSelectCustomerBeforeYouFillTheForm, EldaVio.Globals.Strings.Attention, EldaVio.Globals.Strings.OK);
                    await _navigation.PushModalAsyncSingle(new EldaVio.Pages.PoiSearchPageX1(false, PoiType.Customer));
                });
            }
            else
            {
                // Looks for an entry saved from an earlier fill of this task and form, on a
                // background thread.
                var outboxItem = await Task.Run(async () => await _outboxService.GetOutboxItemFromPreviousTaskFormFill(_task, form));
                if (outboxItem != null)
                {
                    // If the saved entry belongs to a different form, that form is shown instead.
                    // If it cannot be loaded, nothing opens and only a log line is written.
                    if(outboxItem.FormGuid.Equals(form.Guid) == false)
                    {
                        var formSource = _formsService.GetForm(outboxItem.FormGuid);
                        if(formSource != null)
                        {
                            form = formSource;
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
                    // The page is created on the current thread and only pushed on the main
                    // thread. The outbox item may be null, which gives a fresh entry.
                    var pageSend = new EldaVio.Pages.FormFieldsPageX1(_entryType, form, _task, null, outboxItem);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await _navigation.PushModalAsyncSingle(pageSend);
                    });
                }
            }
        }
        public void SendOutboxItems()
        {
            if (_outboxService != null)
            {
                // The send runs in the background and is not awaited, so this method returns
                // before sending finishes.
                Task.Run(() => _outboxService.SendAllOutboxItemsToServer(false));
            }
        }
    }
}
