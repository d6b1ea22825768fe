/*
 * Holds the state behind a multi-page form-filling screen and exposes it as bindable properties.
 * Each setter stores its backing field and calls VerifyPropertyChangedHandler only when the new
 * value differs, so assigning the same value again triggers nothing. The constructor first adjusts
 * the incoming form's flags and resolves its services from IOCContainer.Container. It then reloads
 * each passed task from the tasks service and picks the working task, and an outbox item's task
 * number can override that choice. AllFormFields and the two review flags are recomputed from
 * FormFieldsListPages on every read, so that list's setter announces them as well.
 * SavedTaskEntryToFormFillFormsShortcut publishes the chosen task and outbox item through
 * MessagingCenter.
 */
using Autofac;
using Honeywell.AIDC.CrossPlatform;
using Newtonsoft.Json;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Pages.CatalogItemPages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.Database;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Attachments;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.DataModels.Globals;
using EldaVio.Shared.DataModels.Json.EntriesPhotosToCreateDB;
using EldaVio.Shared.DataModels.Json.FormReferenceTablesToCreateDB;
using EldaVio.Shared.DataModels.Json.TaskFormsV2;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Enums.QrCode;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Services.Network;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.DownloadManager;
using Plugin.DownloadManager.Abstractions;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Messaging;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfPopupLayout.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using System.Windows.Input;
using Xamarin.Auth;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

namespace EldaVio.Shared.PageModels
{
    public partial class FormFieldsPageModelX1 : BasePageModel
    {
        public event EventHandler BackPressed;

        /// <summary>
        /// The title, the three captions and the Yes/No/Cancel commands that follow describe one
        /// modal dialog. Like every setter here, this one returns early when the value is
        /// unchanged.
        /// </summary>
        public bool IsShowingModalDialog
        {
            get => _isShowingModalDialog;
            set
            {
                if (_isShowingModalDialog == value) return;
                _isShowingModalDialog = value;
                VerifyPropertyChangedHandler();
            }
        }

        public string ModalDialogTitle
        {
            get => _modalDialogTitle;
            set
            {
                // Static string.Equals compares ordinally and treats two nulls as equal, so
                // assigning null over null raises no notification.
                if (string.Equals(_modalDialogTitle, value)) return;
                _modalDialogTitle = value;
                VerifyPropertyChangedHandler();
            }
        }
        public string ModalDialogYes
        {
            get => _modalDialogYes;
            set
            {
                if (string.Equals(_modalDialogYes, value)) return;
                _modalDialogYes = value;
                VerifyPropertyChangedHandler();
            }
        }
        public string ModalDialogNo
        {
            get => _modalDialogNo;
            set
            {
                if (string.Equals(_modalDialogNo, value)) return;
                _modalDialogNo = value;
                VerifyPropertyChangedHandler();
            }
        }
        public string ModalDialogCancel
        {
            get => _modalDialogCancel;
            set
            {
                if (string.Equals(_modalDialogCancel, value)) return;
                _modalDialogCancel = value;
                VerifyPropertyChangedHandler();
            }
        }

        public ICommand DialogYesCommand
        {
            get => _dialogYesCommand;

            set
            {
                // Object.Equals falls back to reference comparison for command types that don't
                // override Equals, so only a different command instance notifies.
                if (Equals(_dialogYesCommand, value)) return;
                _dialogYesCommand = value;
                VerifyPropertyChangedHandler();
            }
        }

        public ICommand DialogNoCommand
        {
            get => _dialogNoCommand;

            set
            {
                if (Equals(_dialogNoCommand, value)) return;
                _dialogNoCommand = value;
                VerifyPropertyChangedHandler();
            }
        }

        public ICommand DialogCancelCommand
        {
            get => _dialogCancelCommand;

            set
            {
                if (Equals(_dialogCancelCommand, value)) return;
                _dialogCancelCommand = value;
                VerifyPropertyChangedHandler();
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value)) return;
                _title = value;
                VerifyPropertyChangedHandler();
            }
        }

        public string CurrentTaskTitle
        {
            get => _currentTaskTitle;
            set
            {
                if (string.Equals(_currentTaskTitle, value)) return;
                _currentTaskTitle = value;
                VerifyPropertyChangedHandler();
            }
        }

        /// <summary>
        /// Assigned by the ViewedFormFieldsListPageX1 setter from the viewed page's position, not
        /// by the page list setter.
        /// </summary>
        public bool CanPageBack
        {
            get => _canPageBack;
            set
            {
                if (_canPageBack == value) return;
                _canPageBack = value;
                VerifyPropertyChangedHandler();
            }
        }

        public bool CanPageForward
        {
            get => _canPageForward;
            set
            {
                if (_canPageForward == value) return;
                _canPageForward = value;
                VerifyPropertyChangedHandler();
            }
        }

        public ICommand BackCommand
        {
            get => _backCommand;
            // The command properties have private setters, so only this class can replace them.
            private set
            {
                if (Equals(_backCommand, value)) return;
                _backCommand = value;
                VerifyPropertyChangedHandler();
            }
        }

        public ICommand SendCommand
        {
            get => _sendCommand;
            private set
            {
                if (Equals(_sendCommand, value)) return;
                _sendCommand = value;
                VerifyPropertyChangedHandler();
            }
        }

        public ICommand PageBackCommand
        {
            get => _goPageBackCommand;
            private set
            {
                if (Equals(_goPageBackCommand, value)) return;
                _goPageBackCommand = value;
                VerifyPropertyChangedHandler();
            }
        }

        public ICommand PageForwardCommand
        {
            get => _goPageForwardCommand;
            private set
            {
                if (Equals(_goPageForwardCommand, value)) return;
                _goPageForwardCommand = value;
                VerifyPropertyChangedHandler();
            }
        }
        public ICommand CatalogItemsCommand
        {
            get => _catalogItemsCommand;
            private set
            {
                if (Equals(_catalogItemsCommand, value)) return;
                _catalogItemsCommand = value;
                VerifyPropertyChangedHandler();
            }
        }

        public ICommand DownlodPhotosFromGalleryCommand
        {
            get => _downlodPhotosFromGalleryCommand;
            private set
            {
                if (Equals(_downlodPhotosFromGalleryCommand, value)) return;
                _downlodPhotosFromGalleryCommand = value;
                VerifyPropertyChangedHandler();
            }
        }

        /// <summary>
        /// The comparison is by reference. Adding or removing pages in the same list instance
        /// therefore notifies nothing, and neither CanPageBack nor CanPageForward is recomputed.
        /// </summary>
        public List<FormFieldsListPageX1> FormFieldsListPages
        {
            get => _formFieldsListPages;
            set
            {
                if (Equals(_formFieldsListPages, value)) return;
                _formFieldsListPages = value;
                // AllFormFields, NeedToDisplayFormReview and NeedToDisplayPdfReview are computed
                // from these pages, so they are announced whenever the list instance changes.
                VerifyPropertyChangedHandler(nameof(AllFormFields));
                VerifyPropertyChangedHandler(nameof(NeedToDisplayFormReview));
                VerifyPropertyChangedHandler(nameof(NeedToDisplayPdfReview));
                VerifyPropertyChangedHandler();
            }
        }

        /// <summary>
        /// Reports zero when no task list was passed to the constructor.
        /// </summary>
        public int TasksNum => _tasks?.Count ?? 0;
        public int DeviceManufacturerToRowHeight => 1;

        public string LastOutboxItemData
        {
            get => _lastOutboxItemData;
            set
            {
                if (string.Equals(_lastOutboxItemData, value)) return;
                _lastOutboxItemData = value;
                VerifyPropertyChangedHandler();
            }
        }

        /// <summary>
        /// Get-only and assigned once in the constructor, after the NoSendCommand and gallery flags
        /// have been adjusted.
        /// </summary>
        public Form SelectedForm { get; }

        private List<FormFieldToSend> AllFormFields
        {
            // Flattens the FormFields of every page, in page order, into a new list on each read.
            // It needs FormFieldsListPages to be assigned, because SelectMany on a null source
            // throws.
            get => FormFieldsListPages.SelectMany(page => page.FormFields).ToList();
        }

        public bool CanAddCatalogItemsToEntries
        {
            get
            {
                // Since && binds tighter than ||, this requires a task and no outbox item list,
                // plus at least one grant. The grant can be the global permission, the task type
                // flag, or the workflow step flag. For example, a task whose type has the flag
                // gives true without the permission, but the same task with _outboxItems set gives
                // false.
                return _task != null
                && _outboxItems is null
                && (Config.CheckPermissions(EldaVio.Shared.Enums.Permissions.AddCatalogItemsToEntries)
                || _task.TaskType != null && _task.TaskType.CheckFlags(TaskTypeFlags.AddCatalogItemsToEntries)
                || _taskWorkflowStep != null && _taskWorkflowStep.CheckFlags(TaskWorkflowStepFlags.AllowAddCatalogItem));
            }
        }

        public bool ShowChatButton
        {
            // Read straight from ChatSettings on each access; nothing in this class raises a
            // change notification for it.
            get => ChatSettings.Enabled;
        }

        public FormFieldToSend FormFieldToActivate
        {
            get => _formFieldToActivate;
            set
            {
                if (Equals(_formFieldToActivate, value)) return;
                _formFieldToActivate = value;
                VerifyPropertyChangedHandler();
            }
        }
        public bool NeedToDisplayFormReview
        {
            // True when at least one field across all pages is a signature that is visible and
            // flagged for the form review screen. A hidden signature field does not count.
            get => AllFormFields.Exists(f => f.Type.Equals(FormFieldType.Signature) && f.IsVisible && f.CheckFlags(FormFieldFlags.DisplayInFormReviewScreen));
        }

        public bool NeedToDisplayPdfReview
        {
            // Unlike the signature check, this ignores visibility: any ReviewAndSignPDF field on
            // any page makes it true.
            get => AllFormFields.Exists(f => f.Type.Equals(FormFieldType.ReviewAndSignPDF));
        }

        // Need to override because we are taking the override value from the form itself
        public override bool DisplayDownloadFromGallery
        {
            // The constructor sets or clears this bit according to whether edited image paths
            // exist. The result reflects that check at construction, not the form's stored
            // setting.
            get => (SelectedForm.Flags & FormFlags.EnableDownloadPhotosFromGallery) > 0;
        }

        public FormFieldsListPageX1 ViewedFormFieldsListPageX1
        {
            get => _viewedFormFieldsListPageX1;

            set
            {
                if (Equals(_viewedFormFieldsListPageX1, value)) return;
                _viewedFormFieldsListPageX1 = value;
                VerifyPropertyChangedHandler(nameof(ViewedFormFieldsListPageX1));
                // IndexOf returns -1 for a page not in the list. With three pages, viewing index 0
                // gives back false and forward true, while index 2 gives back true and forward
                // false. An unlisted page gives back false and forward true whenever the list is
                // non-empty.
                CanPageBack = FormFieldsListPages.IndexOf(_viewedFormFieldsListPageX1) > 0;
                CanPageForward = FormFieldsListPages.IndexOf(_viewedFormFieldsListPageX1) < FormFieldsListPages.Count - 1;
            }
        }

        private bool _isShowingModalDialog;
        private string _modalDialogTitle = "ModalDialogTitle";
        private string _modalDialogYes = "Yes";
        private string _modalDialogNo = "No";
        private string _modalDialogCancel = "Cancel";
        private System.Windows.Input.ICommand _dialogYesCommand;
        private System.Windows.Input.ICommand _dialogNoCommand;
        private System.Windows.Input.ICommand _dialogCancelCommand;
        /// <summary>
        /// All services are resolved once in the constructor and never reassigned.
        /// </summary>
        private readonly EldaVio.Shared.Services.IOutboxService _outboxService;
        private readonly EldaVio.Shared.Services.ILocationService _locationService;
        private readonly EldaVio.Shared.Services.ITasksService _tasksService;
        private readonly EldaVio.Shared.Services.IBidsService _bidsService;
        private readonly EldaVio.Shared.Services.IFormsService _formsService;
        private readonly EldaVio.Shared.Services.IPoisService _poisService;
        private readonly EldaVio.Shared.Services.IFilesService _filesService;
        private readonly EldaVio.Shared.Services.Network.INetworkConnectionWrapperService _networkConnectionWrapperService;
        private readonly Xamarin.Forms.INavigation _navigation;
        private readonly EldaVio.Shared.Services.IEmployeesService _employeesService;
        private readonly EldaVio.Shared.Services.ITaskItemsService _taskItemsService;
        private readonly EldaVio.Shared.Services.ICatalogItemsService _catalogItemsService;
        private readonly EldaVio.Shared.Services.Database.IKeyValuePairsRepository _keyValuePairsRepository;
        private readonly EldaVio.Shared.Services.IFormDataTableRowsService _formDataTableRowsService;
        private string _title;
        private string _currentTaskTitle;
        private bool _canPageBack;
        private bool _canPageForward;
        private System.Windows.Input.ICommand _backCommand;
        private System.Windows.Input.ICommand _sendCommand;
        private System.Windows.Input.ICommand _goPageBackCommand;
        private System.Windows.Input.ICommand _goPageForwardCommand;
        private System.Windows.Input.ICommand _catalogItemsCommand;
        private System.Windows.Input.ICommand _downlodPhotosFromGalleryCommand;
        private System.Collections.Generic.List<EldaVio.Shared.DataModels.FormFieldsListPageX1> _formFieldsListPages;
        /// <summary>
        /// The working task; the constructor picks it from the task list, the single task argument,
        /// or the outbox item's task number, in rising order of precedence.
        /// </summary>
        private EldaVio.Shared.DataModels.DatabaseTables.Task _task;
        /// <summary>
        /// Its elements are replaced in the constructor with freshly loaded copies, and the list
        /// instance is the one the caller passed in.
        /// </summary>
        private readonly List<EldaVio.Shared.DataModels.DatabaseTables.Task> _tasks;
        /// <summary>
        /// While non-null, CanAddCatalogItemsToEntries reports false.
        /// </summary>
        private List<OutboxItem> _outboxItems;
        private readonly Bid _bid;
        private readonly Poi _customerPoi;
        private readonly List<Tuple<Guid, string, bool, string>> _selectedEmployees;
        private FormFieldToSend _currFormFieldToSend;
        private FormFieldToSend _lastPolylineFfts;
        private FormToSend _formToSend;
        private OutboxItem _outboxItem;
        private Guid _oldOutboxItemGuid;
        private Globals.Timer _timerSaveForm;
        public EntryType _entryType;
        private bool _isInit;
        private readonly EldaVio.DataModels.DatabaseTables.Workflows.TaskWorkflowStep _taskWorkflowStep;
        private bool _isInitAssets;
        public FormFieldType _lastSelectedItemType = FormFieldType.None;
        public string _lastOutboxItemData;
        private List<string> _taskListParams;
        private FormFieldToSend _formFieldToScrollTo;
        private readonly Action<FormFieldToSend, Xamarin.Forms.ScrollToPosition, bool> _scrollTo;
        private readonly Func<SendEntryAnimationState, System.Threading.Tasks.Task> _activateSendAnimation;

        public bool _hasTaskItems;
        private FormFieldToSend _formFieldToActivate;
        private FormFieldsListPageX1 _viewedFormFieldsListPageX1;
        private bool _needToSendMessageForTaskListChanged;

        public bool NeedToSendMessageForTaskListChanged
        {
            get => _needToSendMessageForTaskListChanged;
            set
            {
                if (_needToSendMessageForTaskListChanged == value) return;
                _needToSendMessageForTaskListChanged = value;
                VerifyPropertyChangedHandler();
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this is fixed once per instance.
        /// It is true when the permission to send multiple entries for multiple selected tasks is
        /// absent.
        /// </summary>
        private readonly bool _isOneFormForAllTasks = !Config.CheckPermissions4(Permissions4.SendMultipleEntryForMultipleSelectedTasks);

        private ZXingScannerPage _scannerPage;
        private FormFieldToSend _barcodeFormFieldForIntegratedBarcodeScanner;
        private FormFieldToSend _IECExcessiveReadingField;

        private Dictionary<string, HashSet<string>> _labelExpressionsReferenceTables;
        private Dictionary<string, HashSet<string>> _visibleExpressionsReferenceTables;
        private Dictionary<string, HashSet<string>> _readonlyExpressionsReferenceTables;
        private Dictionary<string, HashSet<string>> _requiredExpressionsReferenceTables;
        private HashSet<string> _fieldsReferencedInVisibleExpression;
        private HashSet<string> _referencedTableGuids;
        private List<FormFieldToSend> _summaryTables;

        private string _barcode;
        private Dictionary<string, string> _tokensId;
        private bool _fromTasks;
        private System.Timers.Timer _bluetoothScanTimer;
        private ReferenceBool _isBTBeaconInRange;
        private IAdapter _beaconsBluetoothAdapter;
        private FormFieldToSend _fftsBeaconId;
        private FormFieldToSend _fftsBeaconInterval;
        private string _beaconNumber;
        private int _beaconFreqSeconds;

        private bool _preLoaded;
        private DateTime _finishedLoadingTime;
        private bool alreadyUnregisteredMessages = false;
        private FormFieldToSend catalogItemsTotalPriceField;

        private bool _isOnBarcodeCancelClick;
        private bool _isOnSending;

        #region Summary Screen

        private string _displayRow1;
        private string _displayRow2;
        private string _displayRow3;
        #endregion

        /// <summary>
        /// Only the two delegates, navigation, entry type and form are required; the rest default
        /// to null or false. The body runs flag adjustment, service resolution, task refresh and
        /// task selection in that order. The refresh must come before selection so that the chosen
        /// task is the reloaded copy.
        /// </summary>
        public FormFieldsPageModelX1(
            Func<SendEntryAnimationState, System.Threading.Tasks.Task> activateSendAnimation,
            Action<FormFieldToSend, Xamarin.Forms.ScrollToPosition, bool> scrollTo,
            INavigation navigation,
            EntryType entryType,
            Form selectedForm,
            EldaVio.Shared.DataModels.DatabaseTables.Task task = null,
            Poi customerPoi = null,
            OutboxItem outboxItem = null,
            string barcode = null,
            Bid bid = null,
            List<Tuple<Guid, string, bool, string>> selectedEmployees = null,
            List<EldaVio.Shared.DataModels.DatabaseTables.Task> tasks = null,
            Dictionary<string, string> tokensId = null,
            EldaVio.DataModels.DatabaseTables.Workflows.TaskWorkflowStep taskWorkflowStep = null,
            bool fromTasks = false,
            List<string> taskListParams = null)
        {
            _barcode = barcode;
            _tokensId = tokensId;
            _fromTasks = fromTasks;
            _hasTaskItems = false;
            NeedToSendMessageForTaskListChanged = false;

            // The code comparison ignores case, so a form coded "nosendcommand" is also marked as
            // not sendable to the server.
            if (selectedForm.Code.Equals("NoSendCommand", StringComparison.InvariantCultureIgnoreCase))
                selectedForm.Flags |= FormFlags.FormCannotBeSentToServer;

            // The gallery flag is overwritten both ways. With two edited image paths it is set
            // even if the form lacked it, and with none it is cleared even if the form had it.
            if (GetEditedImagesPaths().Count() > 0)
                selectedForm.Flags |= FormFlags.EnableDownloadPhotosFromGallery;
            else
                selectedForm.Flags &= ~FormFlags.EnableDownloadPhotosFromGallery;

            SelectedForm = selectedForm;
            _taskWorkflowStep = taskWorkflowStep;
            _tasks = tasks;
            _entryType = entryType;
            _navigation = navigation;

            // Resolution happens eagerly here, so each service must already be registered in the
            // container when the page model is built.
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
            _bidsService = IOCContainer.Container.Resolve<IBidsService>();
            _locationService = IOCContainer.Container.Resolve<ILocationService>();
            _formsService = IOCContainer.Container.Resolve<IFormsService>();
            _poisService = IOCContainer.Container.Resolve<IPoisService>();
            _filesService = IOCContainer.Container.Resolve<IFilesService>();
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
            _employeesService = IOCContainer.Container.Resolve<IEmployeesService>();
            _taskItemsService = IOCContainer.Container.Resolve<ITaskItemsService>();
            _catalogItemsService = IOCContainer.Container.Resolve<ICatalogItemsService>();
            _keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
            _formDataTableRowsService = IOCContainer.Container.Resolve<IFormDataTableRowsService>();

            _bid = bid;
            _customerPoi = customerPoi;
            _outboxItem = outboxItem;
            _selectedEmployees = selectedEmployees;
            _scrollTo = scrollTo;
            _activateSendAnimation = activateSendAnimation;
            _taskListParams = taskListParams;

            // The task service needs to be available before this loop, since each task is looked
            // up again by Guid. Display rows are then set on the reloaded copy rather than on the
            // caller's object.
            if (_tasks != null)
            {
                for (int i = 0; i < _tasks.Count; i++)
                {
                    var currentTask = _tasksService.GetTask(_tasks[i].Guid);
                    _tasks[i] = currentTask;
                    currentTask.SetDisplayRows();

                    // Only tasks flagged for the quantity-only catalog item form get their catalog
                    // items rebuilt from task items; the others keep whatever the reload produced.
                    if (!currentTask.CheckFlags(TaskFlags.UseQuantityOnlyCatalogItemEntryForm)) continue;

                    var taskItems = _taskItemsService.GetTaskItems(currentTask.Guid, entryType);
                    // When the task has no task items for this entry type, CatalogItems is left as
                    // loaded instead of being emptied.
                    if (taskItems.Any())
                        currentTask.CatalogItems = new ObservableCollection<CatalogItem>(MyUtils.TaskItemsToCatalogItems(taskItems, _catalogItemsService));
                }
            }

            // This reads the same list the loop just refreshed, so tasks[0] is the reloaded copy.
            // An empty or null list falls back to the single task argument, which was not
            // reloaded.
            _task = tasks != null && tasks.Count > 0 ? tasks[0] : task;

            // An outbox item carrying a task number overrides both choices above. The task is
            // fetched by number, and its CatalogItems is guaranteed non-null before the additional
            // info XML is parsed. A null outbox item or an empty task number skips this.
            if (!string.IsNullOrEmpty(_outboxItem?.TaskNum))
            {
                _task = _tasksService.GetTask(_outboxItem.TaskNum);
                if (_task.CatalogItems == null)
                    _task.CatalogItems = new ObservableCollection<CatalogItem>();
                _task.ParseAdditionalInfoXml();
            }
        }

        /// <summary>
        /// Publishes the current task and outbox item as a tuple, either of which may be null.
        /// Subscribers receive it only if they register with this exact sender type, message key
        /// and tuple type.
        /// </summary>
        public void SavedTaskEntryToFormFillFormsShortcut()
        {
            MessagingCenter.Send<FormFieldsPageModelX1, (EldaVio.Shared.DataModels.DatabaseTables.Task, OutboxItem)>(
                this,
                Messages.Message_SavedTaskEntryToFormFillFormsShortcut,
                (_task, _outboxItem));
        }
    }
}
