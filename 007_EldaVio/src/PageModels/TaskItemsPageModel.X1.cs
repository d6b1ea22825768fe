/*
 * Drives a counting list of catalog items for one task or a group of tasks, where scanned or typed
 * codes raise or lower item quantities. RefreshCatalogItems builds _allCatalogItems from the
 * task's CatalogItems, or from each task in _tasks. In the Telvera flow it can also add private
 * catalog items, then it publishes and sorts CatalogItems. A scan lands in OnScanResult, which
 * only stores the code in TextToSearch. SearchCommand or OnBarcodeScannedCommand then runs
 * PerformActionAfterScanResult, which matches the code or falls back to DataSync. DataSync
 * rebuilds the list and restores quantities from a backup. Counters shared across these paths feed
 * the summary dialog, and OkCommand checks closing rules before sending data.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Helpers;
using EldaVio.Pages;
using EldaVio.PlatformHelpers;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZXing;
using ZXing.Net.Mobile.Forms;
using ZXing.Mobile;
using ZXing.Rendering;
using ZXing.Common;
using ZXing.QrCode;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.PageModels
{
    public partial class TaskItemsPageModelX1 : BasePageModel
    {
        /// <summary>
        /// Number of scans matched directly in the list. SetTaskScannedCounters seeds it with the
        /// count of items already holding a quantity. The add path raises it and the remove path
        /// lowers it, never below zero.
        /// </summary>
        private int _scannedIncreaseFoundInList = 0;
        /// <summary>
        /// Raised by DataSync when a code matches only after the rebuild. The summary adds it to
        /// the collected count and also shows it as its own line.
        /// </summary>
        private int _scannedIncreaseFoundAfterDataSync = 0;
        /// <summary>
        /// Counts unknown codes scanned in add mode while sync is allowed but the app is offline,
        /// so no sync could run.
        /// </summary>
        private int _scannedIncreaseAllowedSyncAndOffline = 0;
        /// <summary>
        /// Counts distinct codes that still matched nothing after a DataSync.
        /// _scannedNotFoundAfterDataSyncList keeps a repeated code from being counted twice.
        /// </summary>
        private int _scannedIncreaseNotFoundAfterDataSync = 0;
        private HashSet<string> _scannedNotFoundAfterDataSyncList = new HashSet<string>();
        private DateTime _lastTimePressed = DateTime.Now.Subtract(TimeSpan.FromSeconds(5));
        /// <summary>
        /// Blocks a second tap on the overlay's Cancel button while the first modal pop is still
        /// running.
        /// </summary>
        private bool _isOnBarcodeCancelClick = false;
        /// <summary>
        /// Set by OnScanResult so SearchCommand treats TextToSearch as a scanned code instead of
        /// filter text. It also makes PerformActionAfterScanResult clear the text afterwards.
        /// SearchCommand resets it at its end.
        /// </summary>
        private bool _isScanResult = false;
        /// <summary>
        /// True while a blocking alert about a scan is open. Non-Telvera scan results that arrive
        /// meanwhile are dropped in OnScanResult.
        /// </summary>
        private bool _isScanning = false;
        /// <summary>
        /// Unfiltered item list rebuilt by RefreshCatalogItems. CatalogItems may be a filtered or
        /// re-sorted list, but both hold the same item objects, so a quantity change shows in both.
        /// </summary>
        private List<CatalogItem> _allCatalogItems;
        /// <summary>
        /// Catalog numbers of the private items that TelveraAddPrivateCatalogItems added to this
        /// task.
        /// </summary>
        private HashSet<string> _telveraPrivateCatalogNumbers;

        private readonly INavigation _navigation;
        /// <summary>
        /// Main task. Its CatalogItems is the source of the list whenever _tasks is null, and it
        /// receives added private items and deletions.
        /// </summary>
        private readonly Task _task;
        /// <summary>
        /// Multi-task selection. When it is non-null it takes precedence over _task for building
        /// the list and reading flags, and CheckAndUpdateWorkOrderTasks edits it in place.
        /// </summary>
        private List<Task> _tasks;
        private readonly ITasksService _tasksService;
        private readonly ITaskItemsService _taskItemsService;
        private readonly ICatalogItemsService _catalogItemsService;
        private readonly ITransactionsService _transactionsService;
        private readonly Action _onMenuClick;
        private string _lastScannedBarcode;
        /// <summary>
        /// Used only as the sender of the task added and removed messages in
        /// CheckAndUpdateWorkOrderTasks.
        /// </summary>
        private readonly FormFieldsPageModelX1 _formFieldsPageModelX1;
        /// <summary>
        /// Snapshot taken by SearchCommand before it filters, and only when some item has a
        /// quantity. After a DataSync rebuild, RestoreCatalogItems copies quantities back from it
        /// by catalog number.
        /// </summary>
        private List<CatalogItem> _backupCatalogItemsList;
        /// <summary>
        /// Shared flag box. When it is non-null and its boolean is false, scans and checkmark
        /// increases are refused. A null box skips the check, because the property pattern does not
        /// match null.
        /// </summary>
        private readonly ReferenceBool _isBTBeaconInRange;

        private string _textToSearch;
        private bool _showOnlyCatalogNumber;
        private bool _isBinary;
        private bool _isQuantityReadOnly;
        private bool _isAddItemMode;
        private bool _showScannedItems;
        private string _toggleAddRemoveIcon;
        private bool _isOrderByQuantity;

        /// <summary>
        /// Holds both the typed filter text and the last scanned code. The setter notifies only on
        /// a real change, using ordinal comparison.
        /// </summary>
        public string TextToSearch
        {
            get => _textToSearch;
            set
            {
                if (string.Equals(_textToSearch, value)) return;
                _textToSearch = value;
                RaisePropertyChanged(() => TextToSearch);
            }
        }

        private string _title = EldaVio.Globals.Strings.Items;
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value)) return;
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public bool ShowOnlyCatalogNumber
        {
            get => _showOnlyCatalogNumber;
            set
            {
                if (_showOnlyCatalogNumber == value) return;
                _showOnlyCatalogNumber = value;
                RaisePropertyChanged(() => ShowOnlyCatalogNumber);
            }
        }

        public bool IsBinary
        {
            get => _isBinary;
            set
            {
                if (_isBinary == value) return;
                _isBinary = value;
                RaisePropertyChanged(() => IsBinary);
            }
        }

        public bool IsQuantityReadOnly
        {
            get => _isQuantityReadOnly;
            set
            {
                if (_isQuantityReadOnly == value) return;
                _isQuantityReadOnly = value;
                RaisePropertyChanged(() => IsQuantityReadOnly);
            }
        }

        public bool IsAddItemMode
        {
            get => _isAddItemMode;
            set
            {
                if (_isAddItemMode == value) return;
                _isAddItemMode = value;
                // The toggle command is announced too, so bindings that read it refresh together
                // with the mode.
                RaisePropertyChanged(() => ToggleAddRemoveCommand);
                RaisePropertyChanged(() => IsAddItemMode);
            }
        }

        public bool ShowScannedItems
        {
            get => _showScannedItems;
            set
            {
                if (_showScannedItems == value) return;
                _showScannedItems = value;
                // The toggle command is announced too, so bindings that read it refresh together
                // with the flag.
                RaisePropertyChanged(() => ToggleScannedItemsCommand);
                RaisePropertyChanged(() => ShowScannedItems);
            }
        }

        public string ToggleAddRemoveIcon
        {
            get => _toggleAddRemoveIcon;
            set
            {
                if (string.Equals(_toggleAddRemoveIcon, value)) return;
                _toggleAddRemoveIcon = value;
                RaisePropertyChanged(() => ToggleAddRemoveIcon);
            }
        }

        public bool IsOrderByQuantity
        {
            get => _isOrderByQuantity;
            set
            {
                if (_isOrderByQuantity == value) return;
                _isOrderByQuantity = value;
                RaisePropertyChanged(() => IsOrderByQuantity);
            }
        }

        /// <summary>
        /// Entry type used to choose which task items the service returns. It is also sent along
        /// with the data on close.
        /// </summary>
        public EntryType _entryType;

        private List<CatalogItem> _catalogItems;
        public List<CatalogItem> CatalogItems
        {
            get => _catalogItems;
            set
            {
                // Equality is by reference, so any new list notifies, even one with the same
                // content. Sorting always produces a new list, so each sort refreshes the bindings
                // below.
                if (Equals(_catalogItems, value)) return;
                _catalogItems = value;

                // These three values are computed from CatalogItems, so they must be announced
                // whenever the list is replaced.
                RaisePropertyChanged(() => ItemsScanned);
                RaisePropertyChanged(() => TotalPrice);
                RaisePropertyChanged(() => ItemsCount);
                RaisePropertyChanged(() => CatalogItems);
            }
        }

        /// <summary>
        /// Returns scanned units over expected units. Items that share a catalog number and carry
        /// serial numbers add their MaxQuantity only once. Example: three items with catalog number
        /// A, each with a serial, MaxQuantity 1 and quantities 1, 0, 1, plus item B with no serial,
        /// MaxQuantity 5 and quantity 2. quantitySum is 4. totalSum adds 1 for the first A, skips
        /// the other two A items, then adds 5, giving 6. The result ends with "4/6".
        /// </summary>
        public string ItemsScanned
        {
            get
            {
                double quantitySum = 0;
                double totalSum = 0;
                HashSet<string> catalogItemsWithSN = new HashSet<string>();
                if (CatalogItems != null)
                {
                    foreach (var ci in CatalogItems)
                    {
                        quantitySum += ci.Quantity;
                        if (String.IsNullOrEmpty(ci.SerialNumber) || !catalogItemsWithSN.Contains(ci.CatalogNumber))
                        {
                            totalSum += ci.MaxQuantity;
                            if (!String.IsNullOrEmpty(ci.SerialNumber)) catalogItemsWithSN.Add(ci.CatalogNumber);
                        }
                    }
                }

                return $"{EldaVio.Globals.Strings.UnitsScanned}: {quantitySum}/{totalSum}";
            }
        }

        /// <summary>
        /// Sums each item's stored TotalPrice instead of recomputing price times quantity, so it is
        /// only as current as the last UpdateItemTotalPrice call.
        /// </summary>
        public string TotalPrice => $"{EldaVio.Globals.Strings.Total} {EldaVio.Globals.Strings.Price}: {MyUtils.DoubleToStringFormat(CatalogItems?.Sum((ci) => ci.TotalPrice))}";

        public string ItemsCount => $"{EldaVio.Globals.Strings.TotalItems}: {CatalogItems.Count}";

        /// <summary>
        /// A global permission or the matching task type flag grants this. A null _task always
        /// yields false.
        /// </summary>
        public bool CanDelete => _task != null && (Config.CheckPermissions4(Permissions4.AllowDeletingCatalogItemsInQuantityOnlyListFromWholeList) ||
                                                   (_task.TaskType != null && _task.TaskType.CheckFlags(TaskTypeFlags.AllowDeletingCatalogItemsInQuantityOnlyListFromWholeList)));
        public bool CanAdd => _task != null && (Config.CheckPermissions4(Permissions4.AddCatalogItemsToEntriesInQuantityOnlyScreen) ||
                                                (_task.TaskType != null && _task.TaskType.CheckFlags(TaskTypeFlags.AddCatalogItemsToEntriesInQuantityOnlyScreen)));
        /// <summary>
        /// Decides whether a code missing from the list may trigger DataSync, in
        /// PerformActionAfterScanResult, instead of a lookup for a task that already holds the
        /// item.
        /// </summary>
        public bool AllowSync => _task != null && (Config.CheckPermissions3(Permissions3.AutoOpenScanInCloseTaskEntryAllowSync) ||
                                                   (_task.TaskType != null && _task.TaskType.CheckFlags(TaskTypeFlags.AutoOpenScanInCloseTaskEntryAllowSync)));
        public bool CanAddCatalogItems => Config.CheckPermissions4(Permissions4.AllowDeletingCatalogItemsInQuantityOnlyListFromWholeList);

        /// <summary>
        /// Computed on every access. With no task type it needs four global permissions. With a
        /// task type it needs three flags on that type. A null _task gives false.
        /// </summary>
        public bool IsTelvera => _task != null && (_task.TaskType==null ? (Config.CheckPermissions3(Permissions3.AutoOpenScanTask) && Config.CheckPermissions3(Permissions3.AutoOpenCloseTaskEntry) &&
                                                                                Config.CheckPermissions3(Permissions3.AutoScanInCloseTaskEntry) && Config.CheckPermissions3(Permissions3.AutoOpenScanInCloseTaskEntryAllowSync)) :
                                                                (_task.TaskType.CheckFlags(TaskTypeFlags.AutoOpenCloseTaskEntry) && _task.TaskType.CheckFlags(TaskTypeFlags.AutoOpenScanInCloseTaskEntry) &&
                                                                 _task.TaskType.CheckFlags(TaskTypeFlags.AutoOpenScanInCloseTaskEntryAllowSync)));

        private ICommand _searchCommand;
        /// <summary>
        /// Serves two roles. For a scanned code, meaning _isScanResult is set and the text is not
        /// empty, it runs the scan handling. Otherwise it filters, with a case-insensitive
        /// substring test over name, catalog number and serial number. Example: "ab" keeps an item
        /// named "Cable". Blank text restores _allCatalogItems.
        /// </summary>
        public ICommand SearchCommand => _searchCommand ?? (_searchCommand = new Command(async () =>
        {
            if (_isScanResult && !String.IsNullOrEmpty(TextToSearch))
            {
                await PerformActionAfterScanResult();
            }
            else
            {
                // The backup is taken only when some item has been counted, so a filter that
                // follows cannot lose those quantities across a later DataSync.
                if (CatalogItems.Find(ci => ci.Quantity > 0) != null)
                {
                    _backupCatalogItemsList = new List<CatalogItem>(CatalogItems);
                }
                CatalogItems = string.IsNullOrWhiteSpace(TextToSearch) ? _allCatalogItems :
                    _allCatalogItems.Where(x => x.Name.ToLower().Contains(TextToSearch.ToLower()) || x.CatalogNumber.ToLower().Contains(TextToSearch.ToLower()) || x.SerialNumber.ToLower().Contains(TextToSearch.ToLower())).ToList();
            }
            // Resets the scan flag, so the next run of this command filters unless a new scan
            // arrives.
            _isScanResult = false;
        }));

        private ICommand _addCommand;
        public ICommand AddCommand => _addCommand ?? (_addCommand = new Command(() =>
        {
            // The navigation push runs on the main thread. It opens a page for choosing catalog
            // items for _task.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await _navigation.PushModalAsyncSingle(new CatalogCategoriesAndItemsPageX1(_task));
            });
        }));

        private ICommand _toggleScannedItemsCommand;
        public ICommand ToggleScannedItemsCommand => _toggleScannedItemsCommand ??
                                                     (_toggleScannedItemsCommand = new Command(() => { ShowScannedItems = !ShowScannedItems; }));

        private ICommand _menuCommand;
        /// <summary>
        /// Calls the callback supplied to the constructor.
        /// </summary>
        public ICommand MenuCommand => _menuCommand ?? (_menuCommand = new Command(() => { _onMenuClick(); }));

        private ICommand _clearCommand;
        public ICommand ClearCommand => _clearCommand ?? (_clearCommand = new Command(async () =>
        {
            TextToSearch = "";
        }));

        private ICommand _summaryCommand;
        public ICommand SummaryCommand => _summaryCommand ?? (_summaryCommand = new Command(async () =>
        {
            // Shows the counters text built by GetScannedTasksCountersForDisplay in a single
            // alert.
            await MyUtils.AlertAsync(GetScannedTasksCountersForDisplay(), EldaVio.Globals.Strings.Summary, EldaVio.Globals.Strings.Back);
        }));

        private ICommand _partialSyncCommand;
        public ICommand PartialSyncCommand => _partialSyncCommand ?? (_partialSyncCommand = new Command(async () =>
        {
            await DataSync();
        }));

        private ICommand _toggleAddRemoveCommand;
        public ICommand ToggleAddRemoveCommand => _toggleAddRemoveCommand ?? (_toggleAddRemoveCommand = new Command(() =>
        {
            IsAddItemMode = !IsAddItemMode;
            // The icon follows the mode: white while adding, red while removing. The constructor
            // starts in the white state to match.
            ToggleAddRemoveIcon = IsAddItemMode ? "add_remove_white.png" : "add_remove_red.png";
        }));

        /// <summary>
        /// Camera scanner page from the last time it was opened. It stays null with an integrated
        /// scanner, or until the camera is first opened. Scan handlers use it to pause and resume
        /// analysis.
        /// </summary>
        private ZXingScannerPage scannerPage;

        private ICommand _onBarcodeScannedCommand;
        /// <summary>
        /// Has three paths. An integrated scanner processes TextToSearch at once. A camera device
        /// with text already entered processes that text. A camera device with empty text opens a
        /// modal camera page with a custom overlay.
        /// </summary>
        public ICommand OnBarcodeScannedCommand => _onBarcodeScannedCommand ?? (_onBarcodeScannedCommand = new Command(async () =>
        {
            if (MyUtils.IsIntegratedBarcodeScanner)
            {
                await PerformActionAfterScanResult();
            }
            else
            {
                if (!String.IsNullOrEmpty(TextToSearch))
                {
                    await PerformActionAfterScanResult();
                }
                else
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // The overlay page is built only when the camera can be used. Otherwise
                        // nothing opens.
                        if (await MyUtils.ZXingScannerCanUseCamera())
                        {
                            var layout = new StackLayout
                            {
                                Padding = new Thickness(10),
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.FillAndExpand,
                            };
                            var cancelStack = new Button { Text = EldaVio.Globals.Strings.Cancel, VerticalOptions = LayoutOptions.End };
                            cancelStack.Clicked += async (a, b) =>
                            {
                                // A second tap during the pop returns early. The flag is cleared
                                // once the pop has finished.
                                if (_isOnBarcodeCancelClick) return;
                                _isOnBarcodeCancelClick = true;
                                await MyUtils.NavigationPopModalAsync(_navigation);
                                _isOnBarcodeCancelClick = false;
                            };
                            var boxView = new BoxView { HeightRequest = 1, BackgroundColor = Color.Red, VerticalOptions = LayoutOptions.CenterAndExpand };
                            layout.Children.Add(boxView);
                            layout.Children.Add(cancelStack);

                            // The Telvera flow uses the scanner's default options. Other flows
                            // wait 3000 ms between continuous scans, so one label held in view is
                            // not counted again and again.
                            if (IsTelvera)
                            {
                                scannerPage = new ZXingScannerPage(null, customOverlay: layout) { DefaultOverlayShowFlashButton = true };
                            }
                            else
                            {
                                scannerPage = new ZXingScannerPage(new MobileBarcodeScanningOptions { DelayBetweenContinuousScans = 3000 },
                                    customOverlay: layout) { DefaultOverlayShowFlashButton = true };
                            }
                            // Each opening builds a new page and subscribes this model's handler
                            // to its results.
                            scannerPage.OnScanResult += OnScanResult;
                            await _navigation.PushModalAsyncSingle(scannerPage);
                        }
                    });
                }
            }
        }));

        private ICommand _checkmarkTappedCommand;
        /// <summary>
        /// Sets a tapped item's quantity to 1 when it is below 1, and to 0 otherwise. Example: an
        /// item at 3 drops to 0. It exits early when quantities are read-only or the tapped object
        /// is null. It also exits early when manual search is allowed and the list does not hold
        /// exactly one item that fully matches the search text.
        /// </summary>
        public ICommand CheckmarkTappedCommand => _checkmarkTappedCommand ?? (_checkmarkTappedCommand = new Command<object>(async tappedTaskItem =>
        {
            if (IsQuantityReadOnly)
            {
                return;
            }

            var tappedCatalogItem = (CatalogItem)tappedTaskItem;
            if (tappedCatalogItem == null)
            {
                return;
            }

            if (Config.CheckPermissions5(Permissions5.AllowManualSearchInQuantityOnlyList) && (CatalogItems.Count != 1 || !IsSearchCompleteMatch(tappedCatalogItem)))
            {
                return;
            }

            // A non-empty customization string turns each change into a yes or no confirmation
            // that shows that string.
            string customization = MyUtils.GetStringCustomization("QuestionToggleTaskItemQuantity");

            if (tappedCatalogItem.Quantity < 1)
            {
                // The range check applies only when the quantity goes up. Clearing a quantity is
                // always allowed.
                if (_isBTBeaconInRange is { boolean: false })
                {
                    MyUtils.Alert(EldaVio.Globals.Strings.TaskPackageIsntInRange);
                    return;
                }

                if (!String.IsNullOrEmpty(customization))
                {
                    if (await MyUtils.ConfirmAsync(customization, null, EldaVio.Globals.Strings.Yes, EldaVio.Globals.Strings.No))
                    {
                        tappedCatalogItem.Quantity = 1;
                    }
                }
                else
                {
                    tappedCatalogItem.Quantity = 1;
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(customization))
                {
                    if (await MyUtils.ConfirmAsync(customization, null, EldaVio.Globals.Strings.Yes, EldaVio.Globals.Strings.No))
                    {
                        tappedCatalogItem.Quantity = 0;
                    }
                }
                else
                {
                    tappedCatalogItem.Quantity = 0;
                }
            }

            // Recomputes totals for the counted items after the change.
            UpdateItemTotalPrice();
        }));

        private ICommand _okCommand;
        /// <summary>
        /// Runs only when CanPopPage allows it, which is also its CanExecute. On tasks with
        /// serial-number items, either the task type flag or the task flag makes
        /// CheckConditionsAndJustifications decide whether closing goes on. A customization then
        /// picks a locked page in place of sending data.
        /// </summary>
        public ICommand OkCommand => _okCommand ?? (_okCommand = new Command(() =>
        {
            StartJob();
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (CanPopPage())
                {
                    bool proceedToClose = true;
                    // The closing check runs only when the task holds serial-number items. Other
                    // tasks go straight on to the close.
                    if (DoesTaskHaveSNItems())
                    {
                        if (_task.TaskType != null && _task.TaskType.CheckFlags(TaskTypeFlags.RequireClosingQuantityOnlyFormSN))
                        {
                            proceedToClose = CheckConditionsAndJustifications(false);
                        }
                        else if(_task.CheckFlags(TaskFlags.RequireClosingQuantityOnlyFormSN))
                        {
                            proceedToClose = CheckConditionsAndJustifications(false);
                        }
                    }

                    if (proceedToClose)
                    {
                        bool customization = MyUtils.GetBoolCustomization(MyUtils.BoolCustomizations.SavingTaskItemShouldBlockOtherTablets);
                        if (customization)
                        {
                            // Replaces the whole main page, so no data send starts on this path.
                            Application.Current.MainPage = new DataSendLCBLockedPage(EldaVio.Globals.Strings.TaskUnlockedByAdmin);
                        }
                        else
                        {
                            MyUtils.AddEventToEventLog("Data SEND started from TaskItemsPage");
                            // Sends the data for this task, the selected tasks and the entry type,
                            // marked as a task that was just closed.
                            await MyUtils.SendDataAsync(_taskItemsService, _task, _entryType, _tasks, justClosedTask: true);
                        }
                    }
                }
                else
                {
                    await MyUtils.AlertAsync(EldaVio.Globals.Strings.WarninCannotCloseTask, EldaVio.Globals.Strings.Warning, EldaVio.Globals.Strings.OK);
                }
            });
            EndJob();
        }, () => CanPopPage()));

        private ICommand _deleteCommand;
        public ICommand DeleteCommand => _deleteCommand ?? (_deleteCommand = new Command<CatalogItem>((CatalogItem item) =>
        {
            var catalogNumber = item.CatalogNumber;
        }));

        private ICommand reorderCommand;
        public ICommand ReorderCommand => reorderCommand;

        /// <summary>
        /// Queries the service on every access and looks only at _task for the current entry type.
        /// It returns true when any task item has a serial number. A missing service or task gives
        /// false.
        /// </summary>
        public bool HasSerialNumbers
        {
            get
            {
                if (_taskItemsService != null && _task != null)
                {
                    var entryType = _entryType;
                    var taskItems = _taskItemsService.GetTaskItems(_task.Guid, entryType);
                    return taskItems.Find((ti) => !String.IsNullOrEmpty(ti.SerialNumber)) != null;
                }
                return false;
            }
        }

        /// <summary>
        /// Resolves its services from the container and stores the task, task list, entry type and
        /// shared beacon flag. It then builds the list, copies flags, reads the display flag and
        /// seeds the counters, in that order. When the device has no integrated scanner and the
        /// entry closes a task with auto scan enabled, it opens the camera at once.
        /// </summary>
        public TaskItemsPageModelX1(FormFieldsPageModelX1 formFieldsPageModelX1, INavigation navigation, ref Task task, EntryType entryType, Action onMenuClick, List<Task> tasks, ref ReferenceBool isBeaconInRange)
        {
            _onMenuClick = onMenuClick;
            _formFieldsPageModelX1 = formFieldsPageModelX1;

            // The starting mode is add, and the icon is set to match ToggleAddRemoveCommand's
            // mapping.
            IsAddItemMode = true;
            ToggleAddRemoveIcon = "add_remove_white.png";

            _navigation = navigation;
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
            _taskItemsService = IOCContainer.Container.Resolve<ITaskItemsService>();
            _catalogItemsService = IOCContainer.Container.Resolve<ICatalogItemsService>();
            _transactionsService = IOCContainer.Container.Resolve<ITransactionsService>();

            _task = task;
            _tasks = tasks;
            _entryType = entryType;
            _telveraPrivateCatalogNumbers = new HashSet<string>();
            _backupCatalogItemsList = new List<CatalogItem>();
            _isBTBeaconInRange = isBeaconInRange;

            // Bound to OnReorderTapped, which switches between name order and quantity order.
            reorderCommand = new Command(OnReorderTapped);

            ShowScannedItems = true;
            // IsTelvera and the list builders read _task and _tasks, so these run only after both
            // are assigned.
            RefreshCatalogItems();
            // Needs CatalogItems built by RefreshCatalogItems just before, because it copies flags
            // onto those items.
            UpdateCatalogItemsFlags();
            ShowOnlyCatalogNumber = task.CheckFlags(TaskFlags.QuantityOnlyFormShowOnlyCatalogNumber);
            // Must follow RefreshCatalogItems, because it counts items in CatalogItems that
            // already hold a quantity.
            SetTaskScannedCounters();

            // Opens the camera only without an integrated scanner, on a close task entry, when the
            // global permission or the task type flag asks for automatic scanning.
            if (!MyUtils.IsIntegratedBarcodeScanner && entryType == EntryType.CloseTask && (Config.CheckPermissions3(Permissions3.AutoScanInCloseTaskEntry) ||
                                                                                            (_task != null && _task.TaskType != null &&
                                                                                             _task.TaskType.CheckFlags(TaskTypeFlags.AutoOpenScanInCloseTaskEntry))))
            {
                OnBarcodeScannedCommand.Execute(null);
            }
        }

        /// <summary>
        /// Shows a non-blocking popup through MessagingCenter on the main thread. The Telvera flow
        /// uses it in place of modal alerts.
        /// </summary>
        private void RaiseShowPopup(string popupMessage)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                MessagingCenter.Send("", Messages.Message_ShowPopupAfterScanner, popupMessage);
            });
        }

        /// <summary>
        /// Matches the trimmed code in a fixed order. An exact serial number match goes to the
        /// serial-number helper. Next comes an exact catalog number among items without a serial.
        /// Otherwise it checks whether the item belongs to a task, when sync is off, or reports a
        /// missing code. Example: with item A carrying serial "S1" and item B with catalog number
        /// "B", "S1" goes to the serial path, "B" raises B, and "C" falls through.
        /// </summary>
        private async System.Threading.Tasks.Task PerformActionAfterScanResult()
        {
            TextToSearch = TextToSearch.Trim();
            Logger.GetLogger().Debug("Task item barcode will be analyzed: {Barcode}", TextToSearch);

            // Cleared to false only on the not-found path, so manually typed text stays for
            // editing. A scanned code is still cleared below through _isScanResult.
            bool needToClearTextToSearch = true;
            // Compares serial numbers case-sensitively. Items with an empty serial are skipped, so
            // an empty code cannot match them.
            CatalogItem catalogItemToShow = _allCatalogItems.Find(ti => !String.IsNullOrEmpty(ti.SerialNumber) && String.Equals(ti.SerialNumber, TextToSearch));
            if (catalogItemToShow != null)
            {
                PerformActionAfterSNScanResultHelper(catalogItemToShow);
            }
            else
            {
                catalogItemToShow = _allCatalogItems.Find(ti => ti.CatalogNumber.Equals(TextToSearch) && String.IsNullOrEmpty(ti.SerialNumber));
                if (catalogItemToShow != null)
                {
                    PerformActionAfterScanResultHelper(catalogItemToShow);
                }
                else
                {
                    var takenByAnotherTask = false;
                    // With sync off, the code is looked up in the full catalog. If a task item
                    // refers to that catalog item and its task is found, the scan is reported with
                    // that task's number and goes no further.
                    if (!AllowSync)
                    {
                        catalogItemToShow = _catalogItemsService.GetCatalogItem(TextToSearch);
                        if (catalogItemToShow != null)
                        {
                            var taskItem = _taskItemsService.GetTaskItem(catalogItemToShow.Guid);
                            if (taskItem != null)
                            {
                                var otherTask = _tasksService.GetTask(taskItem.TaskGuid);
                                if (otherTask != null)
                                {
                                    takenByAnotherTask = true;
                                    DependencyService.Get<IBeepSound>().PlayBadBeepSound();
                                    if (IsTelvera)
                                    {
                                        RaiseShowPopup(string.Format(EldaVio.Globals.Strings.ItemIsFoundInTaskNumberX, otherTask.Number));
                                    }
                                    else
                                    {
                                        Device.BeginInvokeOnMainThread(async () => { await MyUtils.AlertAsync(String.Format(EldaVio.Globals.Strings.ItemIsFoundInTaskNumberX, otherTask.Number), EldaVio.Globals.Strings.ScannedBarcode + " - " + _lastScannedBarcode); });
                                    }
                                }
                            }
                        }
                    }

                    if (!takenByAnotherTask)
                    {
                        needToClearTextToSearch = false;
                        if (IsAddItemMode)
                        {
                            if (AllowSync)
                            {
                                // Online, DataSync re-reads TextToSearch after rebuilding the list
                                // and handles the code there. Offline, the scan is only counted.
                                if (!Config.IsOfflineMode)
                                {
                                    await DataSync();
                                }
                                else if (Config.IsOfflineMode)
                                {
                                    _scannedIncreaseAllowedSyncAndOffline++;
                                }
                            }
                            else
                            {
                                DependencyService.Get<IBeepSound>().PlayBadBeepSound();
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    // Marks a blocking alert as open so OnScanResult drops new
                                    // results. Analysis resumes once the alert closes.
                                    _isScanning = true;
                                    await MyUtils.AlertAsync(EldaVio.Globals.Strings.DoesNotExistInOT, EldaVio.Globals.Strings.ScannedBarcode + " - " + _lastScannedBarcode);
                                    if (scannerPage != null)
                                    {
                                        scannerPage.ResumeAnalysis();
                                    }
                                    _isScanning = false;
                                });
                            }
                        }
                        else
                        {
                            if (IsTelvera)
                            {
                                DependencyService.Get<IBeepSound>().PlayBadBeepSound();
                                RaiseShowPopup(EldaVio.Globals.Strings.DoesNotExistInOT);
                            }
                            else
                            {
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    _isScanning = true;
                                    await MyUtils.AlertAsync(EldaVio.Globals.Strings.DoesNotExistInOT, EldaVio.Globals.Strings.ScannedBarcode + " - " + _lastScannedBarcode);
                                    if (scannerPage != null)
                                    {
                                        scannerPage.ResumeAnalysis();
                                    }
                                    _isScanning = false;
                                });
                            }
                        }
                    }
                }
            }

            // Scanned codes are always cleared. Typed codes are cleared only when they matched or
            // were reported as held by another task.
            if (needToClearTextToSearch || _isScanResult) TextToSearch = "";

            // Non-Telvera camera scans are paused in OnScanResult, so analysis resumes here. Any
            // failure while resuming is swallowed.
            if (!IsTelvera && scannerPage != null)
            {
                try
                {
                    scannerPage.ResumeAnalysis();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// In add mode it raises the quantity up to MaxQuantity. Example: with MaxQuantity 2,
        /// quantity 1 becomes 2, then the next scan reports Duplicate. In remove mode it lowers the
        /// quantity down to MinQuantity. afterDataSync stops the in-list counter from changing,
        /// because DataSync keeps its own count for those scans.
        /// </summary>
        private void PerformActionAfterScanResultHelper(CatalogItem catalogItem, bool afterDataSync = false)
        {
            if (IsAddItemMode)
            {
                if (catalogItem.Quantity < catalogItem.MaxQuantity)
                {
                    catalogItem.Quantity++;
                    if (!afterDataSync)
                    {
                        _scannedIncreaseFoundInList++;
                    }

                    DependencyService.Get<IBeepSound>().PlayGoodBeepSound();
                    if (IsTelvera)
                    {
                        RaiseShowPopup(EldaVio.Globals.Strings.OK);
                    }

                    UpdateItemTotalPrice();
                    // Rebuilding resets any search filter and sorts the list by name again.
                    RefreshCatalogItems();
                }
                else if (catalogItem.Quantity >= catalogItem.MaxQuantity)
                {
                    DependencyService.Get<IBeepSound>().PlayBadBeepSound();
                    if (IsTelvera)
                    {
                        RaiseShowPopup(EldaVio.Globals.Strings.Duplicate);
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            // Marks a blocking alert as open so OnScanResult drops new results.
                            // The camera resumes once the alert closes.
                            _isScanning = true;
                            await MyUtils.AlertAsync(EldaVio.Globals.Strings.Duplicate, EldaVio.Globals.Strings.ScannedBarcode + " - " + _lastScannedBarcode);
                            _isScanning = false;
                            if (scannerPage != null)
                            {
                                scannerPage.ResumeAnalysis();
                            }
                        });
                    }
                }
            }
            else
            {
                if (catalogItem.Quantity > catalogItem.MinQuantity)
                {
                    catalogItem.Quantity--;
                    // In remove mode the in-list counter goes down only while it is above zero,
                    // and never for scans handled after a DataSync.
                    if (!afterDataSync && _scannedIncreaseFoundInList > 0)
                    {
                        _scannedIncreaseFoundInList--;
                    }

                    DependencyService.Get<IBeepSound>().PlayGoodBeepSound();
                    if (IsTelvera)
                    {
                        RaiseShowPopup(EldaVio.Globals.Strings.Deleted);
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await MyUtils.AlertAsync(EldaVio.Globals.Strings.Deleted, EldaVio.Globals.Strings.ScannedBarcode + " - " + _lastScannedBarcode);
                        });
                    }
                }
                else if (catalogItem.Quantity <= catalogItem.MinQuantity)
                {
                    DependencyService.Get<IBeepSound>().PlayBadBeepSound();
                    if (IsTelvera)
                    {
                        RaiseShowPopup(EldaVio.Globals.Strings.CannotDelete);
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await MyUtils.AlertAsync(EldaVio.Globals.Strings.CannotDelete, EldaVio.Globals.Strings.ScannedBarcode + " - " + _lastScannedBarcode);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Collects task items for every task in _tasks, or only for _task, for the current entry
        /// type. Each shown item takes the flags of the first task item with its Guid, or 0 when
        /// there is none. With no task items at all, flags stay as they were and it returns false.
        /// </summary>
        private bool UpdateCatalogItemsFlags()
        {
            List<TaskItem> taskItems = new List<TaskItem>();
            if (_tasks != null)
            {
                foreach (var task in _tasks)
                {
                    taskItems.AddRange(_taskItemsService.GetTaskItems(task.Guid, _entryType));
                }
            }
            else
            {
                taskItems = _taskItemsService.GetTaskItems(_task.Guid, _entryType);
            }

            if (taskItems.Any())
            {
                foreach (var ci in CatalogItems)
                {
                    var taskItem = taskItems.FirstOrDefault((ti) => ti.CatalogItemGuid.Equals(ci.Guid));
                    ci.FlagsFromTaskItem = (TaskItemFlags)(taskItem != null ? taskItem.Flags : 0);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resets all four counters, then counts items, not units, that already hold a quantity.
        /// Example: quantities 0, 2, 1 give 2.
        /// </summary>
        private void SetTaskScannedCounters()
        {
            _scannedIncreaseFoundInList = 0;
            _scannedIncreaseFoundAfterDataSync = 0;
            _scannedIncreaseNotFoundAfterDataSync = 0;
            _scannedIncreaseAllowedSyncAndOffline = 0;

            foreach (var ci in CatalogItems)
            {
                if (ci.Quantity > 0)
                {
                    _scannedIncreaseFoundInList++;
                }
            }
        }

        /// <summary>
        /// Collected is the sum of both found counters, and pending is the item count minus them.
        /// Example: 10 items, 3 found in the list and 1 after sync give collected 4 and pending 6.
        /// The three optional lines appear only when their counter is non-zero.
        /// </summary>
        private string GetScannedTasksCountersForDisplay()
        {
            var builder = new StringBuilder();

            builder.Append(EldaVio.Globals.Strings.ItemsToCollect).Append(": ").Append(_scannedIncreaseFoundInList + _scannedIncreaseFoundAfterDataSync).Append("\n");
            builder.Append(EldaVio.Globals.Strings.Pending).Append(": ").Append(CatalogItems?.Count - _scannedIncreaseFoundInList - _scannedIncreaseFoundAfterDataSync).Append("\n");
            
            if (_scannedIncreaseFoundAfterDataSync != 0)
            {
                builder.Append(EldaVio.Globals.Strings.DuplicatedItems).Append(": ").Append(_scannedIncreaseFoundAfterDataSync).Append("\n");
            }
            if (_scannedIncreaseAllowedSyncAndOffline != 0)
            {
                builder.Append(EldaVio.Globals.Strings.UpdatedItems).Append(": ").Append(_scannedIncreaseAllowedSyncAndOffline).Append("\n");
            }
            if (_scannedIncreaseNotFoundAfterDataSync != 0)
            {
                builder.Append(EldaVio.Globals.Strings.ItemsAddedToTask).Append(": ").Append(_scannedIncreaseNotFoundAfterDataSync).Append("\n");
            }
            builder.Append(EldaVio.Globals.Strings.AllOKScanned).Append(": ").Append(_scannedIncreaseFoundInList + _scannedIncreaseFoundAfterDataSync).Append("\n");

            return builder.ToString();
        }

        private void SetDefaultQuantity()
        {
            // Resets each listed item to its DefaultQuantity, assigning only where the value
            // differs.
            CatalogItems.ForEach((ci) =>
            {
                if (ci.Quantity != ci.DefaultQuantity)
                {
                    ci.Quantity = ci.DefaultQuantity;
                }
            });
        }

        /// <summary>
        /// Splits each task's comma-separated limit list into the set. Empty pieces are skipped and
        /// no trimming is done. Example: "A,,B" adds A and B. The set removes duplicates across
        /// tasks.
        /// </summary>
        private void TelveraAddTasksCatalogNumbers(HashSet<string> tasksCatalogNumbers, List<Task> tasks)
        {
            foreach (var task in tasks)
            {
                var limitCatalogNumbers = task.LimitCatalogItemsSelectionToCatalogNumbers;
                if (!String.IsNullOrEmpty(limitCatalogNumbers))
                {
                    var ss = limitCatalogNumbers.Split(",");
                    foreach (var s in ss)
                    {
                        if (!String.IsNullOrEmpty(s))
                        {
                            tasksCatalogNumbers.Add(s);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gathers limit catalog numbers from every visible task except the current one, matched by
        /// Guid, and from every hidden task.
        /// </summary>
        private HashSet<string> TelveraGetOtherTasksCatalogNumbers()
        {
            HashSet<string> tasksCatalogNumbers = new HashSet<string>();
            var notHiddenTasks = _tasksService.GetNotHiddenTasks();
            notHiddenTasks.RemoveAll((t) => t.Guid.Equals(_task.Guid));
            TelveraAddTasksCatalogNumbers(tasksCatalogNumbers, notHiddenTasks);
            var hiddenTasks = _tasksService.GetHiddenTasks();
            TelveraAddTasksCatalogNumbers(tasksCatalogNumbers, hiddenTasks);
            return tasksCatalogNumbers;
        }

        /// <summary>
        /// Adds private items in two passes, and each one added gets MaxQuantity 1. The first pass
        /// adds those in the current task's limit list. The second adds those listed by no other
        /// task. Example: the current task lists P1 and another task lists P2, with private items
        /// P1, P2 and P3. P1 is added first, then P3, and P2 stays out.
        /// catalogNumbersAlreadyIncluded prevents duplicates across both passes and against the
        /// existing list.
        /// </summary>
        private void TelveraAddPrivateCatalogItems()
        {
            var privateCatalogItems = _catalogItemsService.GetPrivateCatalogItems();
            var catalogNumbersAlreadyIncluded = _allCatalogItems.Select(c => c.CatalogNumber).ToHashSet();

            var currentTasksCatalogNumbers = new HashSet<string>();
            TelveraAddTasksCatalogNumbers(currentTasksCatalogNumbers, new List<Task>() {_task});
            privateCatalogItems?.ForEach((item) =>
            {
                // _task.CatalogItems is changed as well, so later rebuilds keep these items.
                if (currentTasksCatalogNumbers.Contains(item.CatalogNumber) && !catalogNumbersAlreadyIncluded.Contains(item.CatalogNumber))
                {
                    item.MaxQuantity = 1;
                    _allCatalogItems.Add(item);
                    _task.CatalogItems.Add(item);
                    _telveraPrivateCatalogNumbers.Add(item.CatalogNumber);
                    catalogNumbersAlreadyIncluded.Add(item.CatalogNumber);
                }
            });

            var otherTasksCatalogNumbers = TelveraGetOtherTasksCatalogNumbers();
            privateCatalogItems?.ForEach((item) =>
            {
                if (!otherTasksCatalogNumbers.Contains(item.CatalogNumber) && !catalogNumbersAlreadyIncluded.Contains(item.CatalogNumber))
                {
                    item.MaxQuantity = 1;
                    _allCatalogItems.Add(item);
                    _task.CatalogItems.Add(item);
                    _telveraPrivateCatalogNumbers.Add(item.CatalogNumber);
                    catalogNumbersAlreadyIncluded.Add(item.CatalogNumber);
                }
            });
        }

        /// <summary>
        /// Rebuilds the list from task collections, so earlier filtering and ordering are
        /// discarded. With _tasks it joins each task's non-null CatalogItems. Otherwise it copies
        /// _task.CatalogItems. It then adds private items when the flags allow, publishes the list,
        /// sets the two display flags and sorts by name.
        /// </summary>
        public void RefreshCatalogItems()
        {
            _allCatalogItems = new List<CatalogItem>();

            if (_tasks != null)
            {
                foreach (var task in _tasks)
                {
                    if (task.CatalogItems != null)
                    {
                        _allCatalogItems.AddRange(task.CatalogItems);
                    }
                }
            }
            else
            {
                _allCatalogItems = _task.CatalogItems.ToList();
            }

            if (IsTelvera && _task.CheckFlags(TaskFlags.AllowSelectionOfPrivateCatalogItemsRegardlessOfTaskLimitations))
            {
                TelveraAddPrivateCatalogItems();
            }

            CatalogItems = _allCatalogItems;

            // True only when every item has an aggregate number and a quantity above zero. An
            // empty list also gives true.
            IsBinary = CatalogItems.All((ci) => !String.IsNullOrEmpty(ci.AggregateNumber) && ci.Quantity > 0);

            if (Config.CheckPermissions3(Permissions3.AutoScanInCloseTaskEntry) || CheckIsAutoOpenScanInCloseTaskEntry())
            {
                // This only ever turns read-only on. Nothing here turns it off again.
                IsQuantityReadOnly = true;
            }

            SortCatalogItemsByName();
        }

        /// <summary>
        /// Sets every counted item's total price to its price times its quantity.
        /// </summary>
        public bool UpdateItemTotalPrice()
        {
            // Works on the shown CatalogItems only, so filtered-out and uncounted items keep their
            // stored totals. Example: price 2.5 with quantity 4 gives 10. Returns false when the
            // list is empty or nothing is counted.
            if (!CatalogItems.Any())
            {
                return false;
            }

            var countedItems = CatalogItems.FindAll(ci => ci.Quantity > 0);
            if (countedItems.Any())
            {
                countedItems.ForEach(ci => ci.TotalPrice = ci.Price * ci.Quantity);
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Null-safe check of the task type's auto scan flag, used by RefreshCatalogItems to decide
        /// read-only quantities.
        /// </summary>
        private bool CheckIsAutoOpenScanInCloseTaskEntry()
        {
            if (_task == null || _task.TaskType == null)
            {
                return false;
            }
            return _task.TaskType.CheckFlags(TaskTypeFlags.AutoOpenScanInCloseTaskEntry);
        }

        /// <summary>
        /// Switches between name order and quantity-then-name order. IsOrderByQuantity records
        /// which order is current.
        /// </summary>
        public void OnReorderTapped(object s)
        {
            if (IsOrderByQuantity)
            {
                SortCatalogItemsByName();
                return;
            }

            SortCatalogItemsByQuantityThenByName();
        }

        private void SortCatalogItemsByQuantityThenByName()
        {
            // Ascending quantity puts uncounted items first, and ties are broken by name. Example:
            // (B,0), (A,2), (C,0) becomes B, C, A.
            CatalogItems = CatalogItems?.OrderBy(ci => ci.Quantity).ThenBy(ci => ci.Name).ToList();
            IsOrderByQuantity = true;
        }

        private void SortCatalogItemsByName()
        {
            CatalogItems = CatalogItems?.OrderBy(ci => ci.Name).ToList();
            IsOrderByQuantity = false;
        }

        /// <summary>
        /// Finds the task's own instance by Guid and removes it from _task.CatalogItems only. The
        /// caller rebuilds the list afterwards.
        /// </summary>
        private void DeleteCatalogItem(CatalogItem catalogItem)
        {
            var isCatalogItemFound = FindCatalogItemInTaskItems(catalogItem);
            RemoveCatalogItemFromTaskItems(isCatalogItemFound);
        }

        private void RemoveCatalogItemFromTaskItems(CatalogItem catalogItem)
        {
            if (catalogItem == null)
            {
                return;
            }

            _task.CatalogItems.Remove(catalogItem);
        }

        private CatalogItem FindCatalogItemInTaskItems(CatalogItem catalogItem)
        {
            return _task.CatalogItems.FirstOrDefault((ci) => ci.Guid == catalogItem.Guid);
        }

        /// <summary>
        /// Case-insensitive equality of the whole string against name, catalog number or serial
        /// number. Example: "abc" matches catalog number "ABC", but "ab" does not.
        /// </summary>
        public bool IsSearchCompleteMatch(CatalogItem ci)
        {
            return String.Equals(ci.Name, TextToSearch, StringComparison.InvariantCultureIgnoreCase) || String.Equals(ci.CatalogNumber, TextToSearch, StringComparison.InvariantCultureIgnoreCase) ||
                   String.Equals(ci.SerialNumber, TextToSearch, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Runs inside a progress dialog. It fetches transactions, reconciles the task group when
        /// the entry type is listed in the customization, rebuilds the list and restores backed-up
        /// quantities. A code still in TextToSearch is then matched by catalog number. A match
        /// counts as found after sync and gets a quantity step. A miss is reported and counted once
        /// per code. The text is cleared at the end.
        /// </summary>
        private async System.Threading.Tasks.Task DataSync()
        {
            await MyUtils.ExecuteAsyncTaskWithProgressDialogAsync("DataSync in TaskItemsPage", async () =>
                {
                    await _transactionsService.GetTransactionsAsync();
                    if (_tasks != null && Config.ClientAutoSelectTasksAfterPartialSyncWhileSendingForMultipleTasksEntryTypesCustomization.Contains((int)_entryType))
                    {
                        CheckAndUpdateWorkOrderTasks();
                    }
                    RefreshCatalogItems();

                    // Must follow RefreshCatalogItems, because the rebuild replaces the list that
                    // the backup quantities are copied onto.
                    RestoreCatalogItems();

                    if (!String.IsNullOrEmpty(TextToSearch))
                    {
                        // Case-sensitive match on catalog number, with no serial-number filter, so
                        // a serial-number item with that catalog number can also match here.
                        var catalogItem = _allCatalogItems.Find((ti) => ti.CatalogNumber.Equals(TextToSearch));
                        if (catalogItem == null)
                        {
                            catalogItem = CatalogItems.Find((ci) => ci.CatalogNumber.Equals(TextToSearch));
                        }
                        if (catalogItem != null)
                        {
                            _scannedIncreaseFoundAfterDataSync++;
                            PerformActionAfterScanResultHelper(catalogItem, true);
                        }
                        else
                        {
                            catalogItem = CatalogItems.Find((ci) => ci.CatalogNumber.Equals(TextToSearch));

                            // The set makes the not-found counter count each distinct code once,
                            // however often it is scanned.
                            if (!_scannedNotFoundAfterDataSyncList.Contains(TextToSearch))
                            {
                                _scannedNotFoundAfterDataSyncList.Add(TextToSearch);
                                _scannedIncreaseNotFoundAfterDataSync++;
                            }

                            DependencyService.Get<IBeepSound>().PlayBadBeepSound();
                            if (IsTelvera)
                            {
                                RaiseShowPopup(EldaVio.Globals.Strings.DoesNotExistInOT);
                            }
                            else
                            {
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await MyUtils.AlertAsync(EldaVio.Globals.Strings.DoesNotExistInOT, EldaVio.Globals.Strings.ScannedBarcode + " - " + TextToSearch);
                                });
                            }
                        }

                        TextToSearch = "";
                    }
                }, true
            );

        }

        /// <summary>
        /// First it merges each task's stored task items into its CatalogItems. Next it matches the
        /// tasks against the service's task list, copying work order IDs and marking unmatched
        /// tasks. If at least one task would remain, it removes the marked tasks and narrows to the
        /// original work order when that order grew. Finally it adds listed tasks on known work
        /// orders that have items. Every removal or addition is announced by message.
        /// </summary>
        private void CheckAndUpdateWorkOrderTasks()
        {
            HashSet<int> previouslySelectedWorkOrders = new HashSet<int>();
            HashSet<int> workOrderIDs = new HashSet<int>();
            HashSet<Guid> existingTasks = new HashSet<Guid>();

            _tasks.ForEach((task) =>
            {
                existingTasks.Add(task.Guid);
                previouslySelectedWorkOrders.Add(task.WorkOrderID);
                var observableCollectionCatalogItems = new ObservableCollection<CatalogItem>(MyUtils.TaskItemsToCatalogItems(_taskItemsService.GetTaskItems(task.Guid, _entryType), _catalogItemsService));
                if (task.CatalogItems == null)
                {
                    task.CatalogItems = observableCollectionCatalogItems;
                }
                else
                {
                    foreach (var item in observableCollectionCatalogItems)
                    {
                        // Here found means the item is absent from the task. It turns false when
                        // an item with the same Guid already exists, and only absent items are
                        // added.
                        var found = true;
                        foreach (var catalogItem in task.CatalogItems)
                        {
                            if (item.Guid == catalogItem.Guid)
                            {
                                found = false;
                                break;
                            }
                        }
                        if (found)
                        {
                            task.CatalogItems.Add(item);
                        }
                    }
                }
            });

            var serverTasks = _tasksService.GetTasks(null, false);
            var tasksToDelete = new List<Task>();

            for (int i = 0; i < _tasks.Count; i++)
            {
                var taskMatch = serverTasks.Find((task) => task.Guid.Equals(_tasks[i].Guid));
                if (taskMatch != null)
                {
                    workOrderIDs.Add(taskMatch.WorkOrderID);
                    _tasks[i].WorkOrderID = taskMatch.WorkOrderID;
                }
                else
                {
                    tasksToDelete.Add(_tasks[i]);
                }
            }

            // When every task would be removed, none are removed, so the selection never becomes
            // empty.
            if (_tasks.Count > tasksToDelete.Count)
            {
                for (var i = 0; i < _tasks.Count; i++)
                {
                    if (tasksToDelete.Contains(_tasks[i]))
                    {
                        MessagingCenter.Send(_formFieldsPageModelX1, EldaVio.Shared.Globals.Messages.Message_TaskRemovedInMultipleSelection, _tasks[i]);
                        // Stepping i back after RemoveAt keeps the next element from being
                        // skipped.
                        _tasks.RemoveAt(i--);
                    }
                }

                // Example: every previously selected task was on work order 7, and after sync the
                // matched tasks report 7 and 9. Since 7 is still present, tasks on 9 are removed
                // and those on 7 are kept.
                if (previouslySelectedWorkOrders.Count == 1 && workOrderIDs.Count > 1 && workOrderIDs.Contains(previouslySelectedWorkOrders.FirstOrDefault()))
                {
                    for (var i = 0; i < _tasks.Count; i++)
                    {
                        if (_tasks[i].WorkOrderID != previouslySelectedWorkOrders.FirstOrDefault())
                        {
                            MessagingCenter.Send(_formFieldsPageModelX1, EldaVio.Shared.Globals.Messages.Message_TaskRemovedInMultipleSelection, _tasks[i]);
                            _tasks.RemoveAt(i--);
                        }
                    }
                }
            }

            foreach (var serverTask in serverTasks)
            {
                // Only tasks not already selected, on a work order seen among the matched tasks,
                // and with at least one task item for this entry type are added.
                if (!existingTasks.Contains(serverTask.Guid) && workOrderIDs.Contains(serverTask.WorkOrderID))
                {
                    var observableCollectionCatalogItems = new ObservableCollection<CatalogItem>(MyUtils.TaskItemsToCatalogItems(_taskItemsService.GetTaskItems(serverTask.Guid, _entryType), _catalogItemsService));
                    if (observableCollectionCatalogItems.Count > 0)
                    {
                        serverTask.CatalogItems = observableCollectionCatalogItems;
                        _tasks.Add(serverTask);
                        MessagingCenter.Send(_formFieldsPageModelX1, EldaVio.Shared.Globals.Messages.Message_TaskAddedInMultipleSelection, serverTask);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes only after the user confirms, then rebuilds the list so the removed item
        /// disappears.
        /// </summary>
        public async void OnDeleteClick(CatalogItem catalogItem)
        {
            if (await MyUtils.ConfirmAsync(EldaVio.Globals.Strings.AreYouSureYouWantToDeleteThisRecord, EldaVio.Globals.Strings.Attention, EldaVio.Globals.Strings.Yes, EldaVio.Globals.Strings.No))
            {
                DeleteCatalogItem(catalogItem);
                RefreshCatalogItems();
            }
        }

        private void OnScanResult(ZXing.Result result)
        {
            // A null ZXing result is passed on as an empty string.
            OnScanResult(result?.Text ?? "");
        }

        /// <summary>
        /// Stores the code in TextToSearch and sets _isScanResult. It does not match the code
        /// itself: SearchCommand does that when run with _isScanResult set. Results are refused
        /// while the beacon flag reports out of range.
        /// </summary>
        public void OnScanResult(String result)
        {
            // While an alert for an earlier scan is open, further results are dropped, except in
            // the continuous Telvera flow.
            if (_isScanning && !IsTelvera)
            {
                return;
            }

            if (_isBTBeaconInRange is { boolean: false })
            {
                MyUtils.Alert(EldaVio.Globals.Strings.TaskPackageIsntInRange);
                return;
            }

            _isScanResult = true;

            if (!IsTelvera)
            {
                if (!MyUtils.IsIntegratedBarcodeScanner)
                {
                    // The camera is paused until PerformActionAfterScanResult or a closed alert
                    // resumes it. An integrated scanner has no camera page to pause.
                    scannerPage.PauseAnalysis();
                }

                _isScanResult = true;
                _lastScannedBarcode = result ?? "";
                TextToSearch = result ?? "";
            }
            else
            {
                _isScanResult = true;
                // Telvera QR payloads can be JSON objects. Only the "id" value is used as the
                // code, and text that fails to parse falls through unchanged as the code.
                if (!String.IsNullOrEmpty(result) && result.StartsWith("{"))
                {
                    try
                    {
                        string resultToTry = result;
                        // Everything from ,"sender_id" onward is cut off and the object is closed
                        // again, so only the leading fields are parsed. Example:
                        // {"id":"ABC","sender_id":...} becomes {"id":"ABC"}, and the code becomes
                        // ABC.
                        int index = resultToTry.IndexOf(",\"sender_id\"");
                        if (index != -1)
                        {
                            resultToTry = resultToTry.Substring(0, index) + "}";
                        }

                        var telveraQrCode = Newtonsoft.Json.JsonConvert.DeserializeObject<TelveraQrCode>(resultToTry);
                        if (telveraQrCode != null && !String.IsNullOrEmpty(telveraQrCode.id))
                        {
                            result = telveraQrCode.id;
                        }
                    }
                    catch
                    {
                    }
                }

                TextToSearch = result ?? "";
            }
        }

        private async System.Threading.Tasks.Task PartialDataSync()
        {
            // Fetches transactions behind a loading dialog, without rebuilding the list or
            // restoring quantities.
            await MyUtils.GetTransactionsWithLoadingDialog(_transactionsService);
        }

        /// <summary>
        /// Copies quantities from the backup onto the shown items, matched by catalog number. Items
        /// that share a catalog number all take the first backup match. Example: a backup holding A
        /// at 3 sets every shown A to 3. Items missing from the backup keep their quantity.
        /// </summary>
        private void RestoreCatalogItems()
        {
            foreach (var item in CatalogItems)
            {
                var ci = _backupCatalogItemsList.Find((x) => x.CatalogNumber.Equals(item.CatalogNumber));
                if (ci != null)
                {
                    item.Quantity = ci.Quantity;
                }
            }
        }
    }
}
