using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Autofac;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Services.Network;
using EldaVio.Shared.Specifications;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using ZXing.Net.Mobile.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// Fields, properties, commands and the list loading of the task list page model. The other
    /// pieces hold the menus, the commands on tasks and the filters they apply.
    /// </summary>
    public partial class TasksPageModelX1 : BasePageModel
    {
        // ==========================================================================================================================================
        // Services

        private readonly INavigation _navigation;
        private readonly ITasksService _tasksService;
        private readonly IFormsService _formsService;
        private readonly IOutboxService _outboxService;
        private readonly IEmployeesService _employeesService;
        private readonly ICustomerVisitsService _customerVisitsService;
        private readonly ITaskWorkflowsService _taskWorkflowsService;
        private readonly ILocationService _locationService;
        private readonly IKeyValuePairsRepository _keyValuePairsRepository;
        private readonly ITransactionsService _transactionsService;
        private readonly IWorkOrdersService _workOrdersService;
        private readonly IPoisService _poisService;
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;

        // ==========================================================================================================================================
        // State

        private readonly Guid _otherEmployeeGuid;
        private List<Task> _tasks;
        private Task _firstTask;
        private Task _selectedTask;
        private List<Task> _selectedTasks;
        private Form _selectedForm;
        private ZXingScannerPage _scannerPage;
        private Guid _taskGuidOfMeterEntry;
        private FilterTasksByDate _closedAndNotDoneFilterParameter;
        private TaskStatus _statusFilterParameter;
        private bool _isFilterByStatus;
        private bool _isFilterByStatusChanged;
        private bool _isLoadingWasLastEntry;
        private bool _isNeedToOpenScannerAccordingToTaskWorkflowStep;
        private bool _isScanResult;
        private bool _isSortedTasksList;
        private bool _isSubscribedForMessageAfterCustomerSelected;
        private bool _hasTaskWorkflow;
        private string _displayRow1;
        private string _displayRow2;
        private string _displayRow3;
        private int sentCount;
        private int totalCount;

        // The task and menu the per-task menu handlers act on.
        private Task task;
        private ObservableCollection<MyMenuItem> taskMenuItems = new ObservableCollection<MyMenuItem>();

        public event MeterSelectPopupAppearance ShowMeterSelectPopup;

        // ==========================================================================================================================================
        // Properties

        private List<Task> tasks;
        // The setter checks its own field; the woven check would compare with _tasks, the loaded
        // list, and keep a list loaded into _tasks from being shown.
        [PropertyChanged.DoNotCheckEquality]
        public List<Task> Tasks
        {
            get => tasks;
            set
            {
                if (Equals(tasks, value))
                {
                    return;
                }
                tasks = value;
                OnPropertyChanged();
            }
        }

        private string textToSearch = "";
        public string TextToSearch
        {
            get => textToSearch;
            set
            {
                if (string.Equals(textToSearch, value, StringComparison.Ordinal))
                {
                    return;
                }
                textToSearch = value;
                OnPropertyChanged();
            }
        }

        private string title = "";
        public string Title
        {
            get => title;
            set
            {
                if (string.Equals(title, value, StringComparison.Ordinal))
                {
                    return;
                }
                title = value;
                OnPropertyChanged();
            }
        }

        private TasksPageModelType pageModelType;
        public TasksPageModelType PageModelType
        {
            get => pageModelType;
            set
            {
                if (pageModelType == value)
                {
                    return;
                }
                pageModelType = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CanSwipeLeft));
                OnPropertyChanged(nameof(CanSwipeRight));
            }
        }

        public TasksListType TasksListType { get; set; } = TasksListType.Regular;

        private bool isGrouped;
        public bool IsGrouped
        {
            get => isGrouped;
            set
            {
                if (isGrouped == value)
                {
                    return;
                }
                isGrouped = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(GroupLevel2));
            }
        }

        /// <summary>
        /// The second grouping level applies only while the list is grouped and a level-2 field is
        /// chosen.
        /// </summary>
        public bool GroupLevel2 => IsGrouped && !string.IsNullOrEmpty(Config.GroupTasksByLevel2);

        private bool isClosedAndNotDone;
        public bool IsClosedAndNotDone
        {
            get => isClosedAndNotDone;
            set
            {
                if (isClosedAndNotDone == value)
                {
                    return;
                }
                isClosedAndNotDone = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CanSwipeLeft));
            }
        }

        private bool isEditable;
        public bool IsEditable
        {
            get => isEditable;
            set
            {
                if (isEditable == value)
                {
                    return;
                }
                isEditable = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CanSwipeLeft));
                OnPropertyChanged(nameof(CanSwipeRight));
            }
        }

        private bool isMultiSelectionMode;
        public bool IsMultiSelectionMode
        {
            get => isMultiSelectionMode;
            set
            {
                if (isMultiSelectionMode == value)
                {
                    return;
                }
                isMultiSelectionMode = value;
                // Leaving multi-selection clears every mark, so the next selection starts empty.
                if (!value)
                {
                    Tasks?.ForEach(t => t.IsSelected = false);
                }
                OnPropertyChanged();
                OnPropertyChanged(nameof(CanSwipeLeft));
                OnPropertyChanged(nameof(CanSwipeRight));
            }
        }

        private bool isShowReadyForReview;
        public bool IsShowReadyForReview
        {
            get => isShowReadyForReview;
            set
            {
                if (isShowReadyForReview == value)
                {
                    return;
                }
                isShowReadyForReview = value;
                OnPropertyChanged();
            }
        }

        private int newTasksCount;
        public int NewTasksCount
        {
            get => newTasksCount;
            set
            {
                if (newTasksCount == value)
                {
                    return;
                }
                newTasksCount = value;
                OnPropertyChanged();
            }
        }

        private int inProgrTasksCount;
        public int InProgrTasksCount
        {
            get => inProgrTasksCount;
            set
            {
                if (inProgrTasksCount == value)
                {
                    return;
                }
                inProgrTasksCount = value;
                OnPropertyChanged();
            }
        }

        private int todaysCompTasksCount;
        public int TodaysCompTasksCount
        {
            get => todaysCompTasksCount;
            set
            {
                if (todaysCompTasksCount == value)
                {
                    return;
                }
                todaysCompTasksCount = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The priority filter applied to the list, and the one chosen in the filter popup that Save
        /// applies.
        /// </summary>
        public int? TasksFilterPriority { get; set; }

        private int? tmpTasksFilterPriority;
        public int? TmpTasksFilterPriority
        {
            get => tmpTasksFilterPriority;
            set
            {
                if (tmpTasksFilterPriority == value)
                {
                    return;
                }
                tmpTasksFilterPriority = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CurrPriorityStatusLbl));
            }
        }

        public TaskStatus? TasksFilterStatus { get; set; }

        private FilterTasksByDate? tasksFilterDate;
        public FilterTasksByDate? TasksFilterDate
        {
            get => tasksFilterDate;
            set
            {
                if (tasksFilterDate == value)
                {
                    return;
                }
                tasksFilterDate = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CurrDateLbl));
            }
        }

        public FilterTasksByDate ClosedAndNotDoneFilterParameter => _closedAndNotDoneFilterParameter;

        /// <summary>
        /// The priority chosen in the filter popup, as shown beside its title.
        /// </summary>
        public string CurrPriorityStatusLbl => TmpTasksFilterPriority?.ToString() ?? Strings.All;

        /// <summary>
        /// The date filter chosen in the filter popup, as shown beside its title.
        /// </summary>
        public string CurrDateLbl
        {
            get
            {
                switch (TasksFilterDate)
                {
                    case FilterTasksByDate.Today: return Strings.Today;
                    case FilterTasksByDate.Yesterday: return Strings.Yesterday;
                    case FilterTasksByDate.Tomorrow: return Strings.Tomorrow;
                    case FilterTasksByDate.ThisWeek: return Strings.ThisWeek;
                    case FilterTasksByDate.ThisMonth: return Strings.ThisMonth;
                    default: return Strings.All;
                }
            }
        }

        public bool AtLeastOneTaskHasWorkOrder { get; set; }

        public string LastClickedTaskNumber { get; set; }

        public int LastTaskPosition { get; set; }

        /// <summary>
        /// Keys of the level-1 and level-2 groups whose order the user reversed; they are reversed
        /// again after each reload of a grouped list.
        /// </summary>
        public ConcurrentDictionary<(string Level1GroupId, string Level2GroupId), byte> ReversedSubGroups { get; } = new ConcurrentDictionary<(string Level1GroupId, string Level2GroupId), byte>();

        public Stack<ObservableCollection<MyMenuItem>> MenuItemsListsStack { get; } = new Stack<ObservableCollection<MyMenuItem>>();

        private string selectedTaskFirstRow;
        public string SelectedTaskFirstRow
        {
            get => selectedTaskFirstRow;
            set
            {
                if (string.Equals(selectedTaskFirstRow, value, StringComparison.Ordinal))
                {
                    return;
                }
                selectedTaskFirstRow = value;
                OnPropertyChanged();
            }
        }

        private Task selectedTaskSwiped;
        /// <summary>
        /// The task being swiped; the command panel behind it shows the icon of its next entry.
        /// </summary>
        public Task SelectedTaskSwiped
        {
            get => selectedTaskSwiped;
            set
            {
                selectedTaskSwiped = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(TaskCommandImageSource));
            }
        }

        public ImageSource TaskCommandImageSource
        {
            get
            {
                if (SelectedTaskSwiped == null)
                {
                    return null;
                }
                var commands = GetValidCommands(new List<Task> { SelectedTaskSwiped }, TaskCommands.Suspend).ToList();
                return commands.Any() ? TaskCommandToFileImageSource(commands[0]) : null;
            }
        }

        /// <summary>
        /// A left swipe sends the next entry, so it is offered only on the open tasks of the user's
        /// own list.
        /// </summary>
        public bool CanSwipeLeft => PageModelType == TasksPageModelType.Tasks && !IsEditable && !IsMultiSelectionMode && !IsClosedAndNotDone;

        /// <summary>
        /// A right swipe opens the task info.
        /// </summary>
        public bool CanSwipeRight => !IsEditable && !IsMultiSelectionMode;

        private bool displayRightMenu;
        public bool DisplayRightMenu
        {
            get => displayRightMenu;
            set
            {
                if (displayRightMenu == value)
                {
                    return;
                }
                displayRightMenu = value;
                OnPropertyChanged();
            }
        }

        public bool DiplayChatMenuItem => ChatSettings.Enabled;

        /// <summary>
        /// A group's "report all" button sends one entry for its tasks, which needs one of the
        /// multi-entry permissions.
        /// </summary>
        public bool ReportAll_IsVisible => PageModelType == TasksPageModelType.Tasks && !IsClosedAndNotDone &&
            (Config.CheckPermissions4(Permissions4.AllowTasksMultiEntries) || Config.CheckPermissions5(Permissions5.LimitMultipleTaskSelectionByEntry));

        /// <summary>
        /// In multi-selection, a group's check mark selects its tasks, or clears them when all are
        /// selected.
        /// </summary>
        public ICommand OnGroupSelectedCommand => new Command<IEnumerable<Task>>(items =>
        {
            var groupTasks = items?.ToList() ?? new List<Task>();
            var select = groupTasks.Any(t => !t.IsSelected);
            groupTasks.ForEach(t => t.IsSelected = select && (t.IsSelected || !IsTaskNotAllowedSendEntryByCluster(t)));
        });

        /// <summary>
        /// Only read while a reload scrolls back to a saved row.
        /// </summary>
        public VisualElement SfLoader { get; } = new ActivityIndicator { IsRunning = true, IsVisible = false };

        // Meters of the task whose meter entry is open (item 1 the meter, item 2 read, item 3 read
        // or finished).
        private ObservableCollection<Tuple<string, bool, bool>> meterSelectAllMeters;
        public ObservableCollection<Tuple<string, bool, bool>> MeterSelectAllMeters
        {
            get => meterSelectAllMeters;
            set
            {
                meterSelectAllMeters = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<Tuple<string, bool, bool>> meterSelectMetersFiltered;
        public ObservableCollection<Tuple<string, bool, bool>> MeterSelectMetersFiltered
        {
            get => meterSelectMetersFiltered;
            set
            {
                meterSelectMetersFiltered = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<Tuple<string, bool, bool>> MeterSelectMetersMain { get; set; }

        private bool metersPopupShowAll;
        public bool MetersPopupShowAll
        {
            get => metersPopupShowAll;
            set
            {
                if (metersPopupShowAll == value)
                {
                    return;
                }
                metersPopupShowAll = value;
                OnPropertyChanged();
            }
        }

        private string meterSelectSearchTxt = "";
        public string MeterSelectSearchTxt
        {
            get => meterSelectSearchTxt;
            set
            {
                if (string.Equals(meterSelectSearchTxt, value, StringComparison.Ordinal))
                {
                    return;
                }
                meterSelectSearchTxt = value;
                OnPropertyChanged();
            }
        }

        // ==========================================================================================================================================
        // Commands

        public ICommand BackCommand
        {
            get
            {
                return new Command(async () =>
                {
                    await NavigationPopModalAsync(_navigation);
                    EndJob();
                }, CanPopPage);
            }
        }

        public ICommand RefreshCommand => new Command(async () => await DataSync());

        /// <summary>
        /// A dashboard counter filters the list by its status; tapping the counter of the filter
        /// already applied removes it.
        /// </summary>
        public ICommand OnDashboardTapCommand => new Command<TaskStatus>(status =>
        {
            _statusFilterParameter = status;
            _isFilterByStatusChanged = true;
            _isFilterByStatus = Config.FilterTasksByStatusParameter != status;
            ChangeFilterTasksByStatusAndRefreshTasksList(status);
        });

        public ICommand SearchCommand => new Command(async () => await RefreshListWithProgressDialog(false));

        public ICommand ClearCommand => new Command(async () =>
        {
            if (string.IsNullOrEmpty(TextToSearch))
            {
                return;
            }
            TextToSearch = "";
            await RefreshListWithProgressDialog(false);
        });

        public ICommand OnBarcodeScannedCommand => new Command(async () => await OpenScannerPage());

        public ICommand MeterSelectTxtChangedCommand => new Command(FilterMeters);

        public ICommand MeterSelectTxtClearCommand => new Command(() =>
        {
            MeterSelectSearchTxt = "";
            FilterMeters();
        });

        public ICommand MeterSelectBarcodeCommand => new Command(async () =>
        {
            var scannerPage = await ScannerUtils.GetScannerPage();
            if (scannerPage == null)
            {
                return;
            }
            scannerPage.OnScanResult += result =>
            {
                scannerPage.IsScanning = false;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await MyUtils.NavigationPopModalAsync(_navigation);
                    MeterSelectSearchTxt = result?.Text ?? "";
                    FilterMeters();
                });
            };
            await _navigation.PushModalAsyncSingle(scannerPage);
        });

        // ==========================================================================================================================================
        // Constructor

        /// <summary>
        /// otherEmployeeGuid names the employee whose tasks a TasksOthers list shows; the other
        /// lists ignore it.
        /// </summary>
        public TasksPageModelX1(INavigation navigation, TasksPageModelType pageModelType, Guid otherEmployeeGuid)
        {
            // Dependency injections
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
            _formsService = IOCContainer.Container.Resolve<IFormsService>();
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            _employeesService = IOCContainer.Container.Resolve<IEmployeesService>();
            _customerVisitsService = IOCContainer.Container.Resolve<ICustomerVisitsService>();
            _taskWorkflowsService = IOCContainer.Container.Resolve<ITaskWorkflowsService>();
            _locationService = IOCContainer.Container.Resolve<ILocationService>();
            _keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
            _transactionsService = IOCContainer.Container.Resolve<ITransactionsService>();
            _workOrdersService = IOCContainer.Container.Resolve<IWorkOrdersService>();
            _poisService = IOCContainer.Container.Resolve<IPoisService>();
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();

            _navigation = navigation;
            PageModelType = pageModelType;
            _otherEmployeeGuid = otherEmployeeGuid;

            // The user's own list always has its menu; the page adds it for the other lists.
            DisplayRightMenu = pageModelType == TasksPageModelType.Tasks;
            _closedAndNotDoneFilterParameter = Config.FilterTasksByDateParameter;
            TasksFilterDate = Config.FilterTasksByDateParameter;
            IsGrouped = !string.IsNullOrEmpty(Config.GroupTasksByLevel1) && Config.CheckPermissions2(Permissions2.AllowTaskListGrouping);

            // Tasks ready for review are shown until the user hides them.
            IsShowReadyForReview = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(KeyValuePair.Key_IsShowReadyForReview)) != "0";

            RegisterMessagingCenter();
            MessagingCenter.Subscribe<string, bool>(this, Messages.Message_TaskListChanged, async (sender, hideLoading) =>
            {
                await LoadTasks(hideLoading);
            });
        }

        /// <summary>
        /// Loads the list the first time the page appears.
        /// </summary>
        public async System.Threading.Tasks.Task PreLoad()
        {
            await LoadTasks(true);
        }

        public override void OnPopped()
        {
            MessagingCenter.Unsubscribe<string, bool>(this, Messages.Message_TaskListChanged);
            MessagingCenter.Unsubscribe<string, DataModels.DatabaseTables.Poi>(this, Messages.Message_AfterCustomerSelected);
            MessagingCenter.Unsubscribe<FormFieldsPageModelX1, HashSet<Tuple<string, bool, bool>>>(this, Messages.Message_IecAfterSendingEntry);
            Tasks?.ForEach(t => t.StopTimerXF());
        }

        // ==========================================================================================================================================
        // List loading

        /// <summary>
        /// Reloads the list shown: the closed or not-done list from the server, or the local list
        /// filtered, grouped and ordered by the current settings. Grouped lists take long to lay
        /// out, so they show the loading dialog, which the reload hides unless hideLoading is
        /// false.
        /// </summary>
        public async System.Threading.Tasks.Task RefreshListWithProgressDialog(bool hideLoading = true)
        {
            if (IsGrouped && hideLoading)
            {
                MyUtils.ShowLoading(Strings.Loading);
            }
            await LoadTasks(hideLoading);
        }

        private async System.Threading.Tasks.Task LoadTasks(bool hideLoading)
        {
            IsGrouped = !string.IsNullOrEmpty(Config.GroupTasksByLevel1) && Config.CheckPermissions2(Permissions2.AllowTaskListGrouping);
            if (IsClosedAndNotDone)
            {
                await GetTasksAsync(hideLoading);
            }
            else
            {
                OpenTasksPageX1(hideLoading);
            }
        }

        private void OnRefreshTasks()
        {
            RefreshTaskListAndPerformNextEntryByPermission();
        }

        /// <summary>
        /// Brings the saved row back into view after a reload: the list is told through the
        /// position property, which the page follows.
        /// </summary>
        private void ScrollDownSmoothLists()
        {
            OnPropertyChanged(nameof(LastTaskPosition));
        }

        /// <summary>
        /// The list title says which status filter is applied and how many of the tasks it shows.
        /// It stays empty while the whole list is shown.
        /// </summary>
        private void SetTitle(int shownTasksCount, int allTasksCount, TaskStatus filterStatus)
        {
            string statusName;
            switch (filterStatus)
            {
                case TaskStatus.New:
                    statusName = Strings.New;
                    break;
                case TaskStatus.InProgress:
                    statusName = Strings.InProgress;
                    break;
                case TaskStatus.Closed:
                    statusName = Strings.Done2;
                    break;
                default:
                    statusName = null;
                    break;
            }

            if (statusName == null && shownTasksCount == allTasksCount)
            {
                Title = "";
                return;
            }

            Title = statusName == null ? $"{shownTasksCount}/{allTasksCount}" : $"{statusName} ({shownTasksCount}/{allTasksCount})";
        }

        // ==========================================================================================================================================
        // Task events

        public async System.Threading.Tasks.Task OnInfoClick(Task task)
        {
            var fullTask = GetTask(task.Guid) ?? task;
            await _navigation.PushModalAsyncSingle(new TaskInfoPageX1(ref fullTask, this));
        }

        /// <summary>
        /// Sends the first entry the task may take next (Suspend is never offered this way).
        /// </summary>
        public async System.Threading.Tasks.Task OnNextEntryClick(Task task, bool isScanResult = false)
        {
            var commands = GetValidCommands(new List<Task> { task }, TaskCommands.Suspend, isScanResult).ToList();
            if (!commands.Any())
            {
                MyUtils.Toast(Strings.ThereAreNoFormsToFill);
                return;
            }
            await OnCommandTapped(commands[0], task, isScanResult);
        }

        public async System.Threading.Tasks.Task OnAutoGoToMeterEntry(int actionNumber, string serialNumber, Task task, string newMeterMeterNumber = "")
        {
            // A meter without a loaded task has nothing to enter.
            if (task == null && _tasks == null && _firstTask == null)
            {
                return;
            }
            await HandleMessageAsync(serialNumber, actionNumber, newMeterMeterNumber, task);
        }

        private void OnMapClick(Task task)
        {
            _navigation.PushModalAsyncSingle(new MapPage(false, new Position(Convert.ToDouble(task.ResolveY), Convert.ToDouble(task.ResolveX)), task.DisplayRow1, task.Address));
        }

        /// <summary>
        /// Shows every listed task that has a location; the map takes them as "latitude,longitude,
        /// label" lines.
        /// </summary>
        private void OnViewMapClick()
        {
            var tasksWithLocation = Tasks?.Where(t => t.HasLocation).ToList() ?? new List<Task>();
            var positions = string.Join("\n", tasksWithLocation.Select(t => $"{t.ResolveY},{t.ResolveX},{t.Number}"));
            var lastLocation = _locationService.GetLastKnownLocation();
            var center = tasksWithLocation.Any()
                ? new Position(Convert.ToDouble(tasksWithLocation[0].ResolveY), Convert.ToDouble(tasksWithLocation[0].ResolveX))
                : new Position(lastLocation.Latitude, lastLocation.Longitude);
            _navigation.PushModalAsyncSingle(new MapPage(false, center, Strings.Tasks, "", false, positions.Length > 0 ? positions : null));
        }

        private async System.Threading.Tasks.Task OnAdditionalInfoClick(string title, List<Tuple<string, string, string>> infoItems)
        {
            await _navigation.PushModalAsyncSingle(new TaskAdditionalInfoPage(title, infoItems));
        }

        private async System.Threading.Tasks.Task OnTaskFileClick(Guid taskGuid, TaskFile taskFile)
        {
            await _tasksService.GetTaskFileAsync(taskGuid, taskFile);
        }

        private async System.Threading.Tasks.Task OnExternalFileClick(Guid taskGuid, ExternalFile externalFile)
        {
            await _tasksService.GetExternalFileAsync(taskGuid, externalFile);
        }

        /// <summary>
        /// A task without a radius or a location may take entries anywhere. Otherwise the device
        /// must have a location within the task's radius.
        /// </summary>
        private bool IsInsideRadius(Task task)
        {
            if (task.MaximalRadiusForEntriesKM <= 0 || !task.HasLocation)
            {
                return true;
            }

            if (!_locationService.IsGeoLocationEnabled() || !_locationService.HasLocation())
            {
                return false;
            }

            var location = _locationService.GetLastKnownLocation();
            return MyUtils.CalcHaversineDistance(location.Latitude, location.Longitude,
                       Convert.ToDouble(task.ResolveY), Convert.ToDouble(task.ResolveX)) <= task.MaximalRadiusForEntriesKM;
        }

        // ==========================================================================================================================================
        // Scanner

        /// <summary>
        /// Opens the camera scanner when the workflow step of the entry just sent asks for it. The
        /// request is used once.
        /// </summary>
        public void OpenScanner()
        {
            if (!_isNeedToOpenScannerAccordingToTaskWorkflowStep)
            {
                return;
            }
            _isNeedToOpenScannerAccordingToTaskWorkflowStep = false;
            Device.BeginInvokeOnMainThread(async () => await OpenScannerPage());
        }

        /// <summary>
        /// An integrated scanner sends its results by message, so only devices without one open the
        /// camera page.
        /// </summary>
        private async System.Threading.Tasks.Task OpenScannerPage()
        {
            if (MyUtils.IsIntegratedBarcodeScanner)
            {
                return;
            }

            _scannerPage = await ScannerUtils.GetScannerPage((s, e) =>
            {
                _scannerPage.IsScanning = false;
                _scannerPage.OnScanResult -= OnScanResult;
                Device.BeginInvokeOnMainThread(async () => await MyUtils.NavigationPopModalAsync(_navigation));
            });
            if (_scannerPage == null)
            {
                return;
            }

            _scannerPage.OnScanResult += OnScanResult;
            await _navigation.PushModalAsyncSingle(_scannerPage);
        }

        private void FilterMeters()
        {
            if (MeterSelectMetersMain == null)
            {
                return;
            }
            var source = MetersPopupShowAll ? MeterSelectAllMeters ?? MeterSelectMetersMain : MeterSelectMetersMain;
            MeterSelectMetersFiltered = new ObservableCollection<Tuple<string, bool, bool>>(string.IsNullOrEmpty(MeterSelectSearchTxt)
                ? source
                : source.Where(m => m.Item1 != null && m.Item1.Contains(MeterSelectSearchTxt)));
        }
    }
}
