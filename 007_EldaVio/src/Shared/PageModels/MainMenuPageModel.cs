/*
 * Runs the app's main menu screen. It builds the list of menu entries from Config permissions,
 * system modules and the server protocol level, and most entry actions refresh transactions when
 * they are due before opening the matching page. PreLoad starts the background work: location
 * reports written to the outbox, a periodic server-time sync, and a TurnMobileAppOff outbox item
 * that is refreshed every 30 seconds and set to ReadyToSend on the next start. Before anything is
 * queued, an attendance entry passes through same-day warnings, location requirements, customer
 * selection and radius rules checked against POIs and home POIs. Results come back from other
 * pages through MessagingCenter handlers, and fields such as _selectedPoi, _selectedEmployees,
 * _entryType and the alert flags carry state from one step to the next.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Threading;
using Acr.UserDialogs;
using Plugin.Messaging;
using Plugin.Permissions.Abstractions;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Pages.Bids;
using EldaVio.Pages.MasterDetailPages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Services.Network;
using Rg.Plugins.Popup.Extensions;
using Serilog;
using ZXing.Net.Mobile.Forms;
using Localization = EldaVio.Globals.Strings;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Application = Xamarin.Forms.Application;
using Color = Xamarin.Forms.Color;
using Device = Xamarin.Forms.Device;
using EldaVio.Shared.Specifications;
using NetworkConnection = Xamarin.Essentials.NetworkConnection;
using EldaVio.DataModels;
using ZXing;
using BarcodeFormat = ZXing.BarcodeFormat;
using Result = ZXing.Result;
using Task = System.Threading.Tasks.Task;
using Timer = EldaVio.Shared.Globals.Timer;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;
using Rg.Plugins.Popup.Services;
using Autofac;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// Dispose releases only _progressDialogTimer. HideTransactionsProgressDialog also calls it, so
    /// hiding the progress dialog and disposing this model go through the same cleanup.
    /// </summary>
    public class MainMenuPageModel : BasePageModel, IDisposable
    {
        /// <summary>
        /// PopulateMainMenuItems clears and refills this same collection instance rather than
        /// assigning a new one. Views bound to MainMenuItems therefore see Clear and Add collection
        /// notifications and no property change.
        /// </summary>
        private ObservableCollection<MyMenuItem> _mainMenuItems;
        /// <summary>
        /// Holds the customer chosen in the customer-selected handler of
        /// CheckForPoiRequirementsAndSendAttendance. SendAttendance reads it and then resets it to
        /// null, so each chosen customer is used for one entry only.
        /// </summary>
        private Poi _selectedPoi;
        /// <summary>
        /// Entry type of the pending barcode scan. OnBarCodeScanRequest sets it and OnScanResult
        /// reads it later as a callback, so a newer request overwrites the type of an older one
        /// that has not finished yet.
        /// </summary>
        private EntryType _entryType;
        private MainMenuType _mainMenuType;
        private bool _isOfflineMode;
        private FileImageSource _busyStatusImageSource;
        private readonly ITransactionsService _transactionsService;
        private readonly ILocationService _locationService;
        private readonly INavigation _navigation;
        private readonly IOutboxService _outboxService;
        private readonly IEmployeesService _employeesService;
        private readonly IFormsService _formsService;
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;
        private readonly IKeyValuePairsRepository _keyValuePairsRepository;
        private readonly IPoisService _poisService;
        private readonly ITasksService _tasksService;
        /// <summary>
        /// Employee list taken from Item2 of the sub-menu click message. When it is null,
        /// SendAttendance treats the entry as the user's own: it records LastAttendanceEntry and
        /// the same-day alert key. When it is set, the entry carries an EmployeeGuids block
        /// instead.
        /// </summary>
        private List<Tuple<Guid, string, bool, string>> _selectedEmployees;
        /// <summary>
        /// Guards PerformOneFormSelection against subscribing to Message_AfterCustomerSelected
        /// twice. The handler resets the flag when it fires.
        /// </summary>
        private bool _isSubscribedForMessageAfterCustomerSelected;
        /// <summary>
        /// Copy of the form picked in PerformOneFormSelection. The customer-selected handler reads
        /// it, because that handler runs later, after the customer search page returns.
        /// </summary>
        private Form _selectedForm;
        private SplashScreenPage _splashScreenPage;
        /// <summary>
        /// Makes PreLoad send TurnMobileAppOn and promote the previous TurnMobileAppOff at most
        /// once per instance of this model.
        /// </summary>
        private bool isSentTurnMobileAppOn;
        /// <summary>
        /// The dialog and the 100 ms timer that refreshes it are created together in
        /// ShowTransactionsProgressDialog and torn down together in HideTransactionsProgressDialog.
        /// </summary>
        private IProgressDialog _progressDialog;
        private Timer _progressDialogTimer;
        private Timer _serverTimeUTCTimer;
        private Timer _turnMobileAppOffTimer;
        /// <summary>
        /// Created on the first scan request and reused afterwards. OnScanResult is attached to it
        /// per request and detached again when a result arrives or when the user cancels.
        /// </summary>
        private ZXingScannerPage _scannerPage;
        /// <summary>
        /// Re-entrancy guard for the scanner's Cancel button. It is set before the modal pop and
        /// cleared once the pop has finished, so a double tap cannot pop twice.
        /// </summary>
        private bool _isOnBarcodeCancelClick;
        /// <summary>
        /// SetAlertType clears all four flags and then sets exactly one of them to true. The flags
        /// pick the same-day warning rule and the key under which the warning date is stored.
        /// </summary>
        private bool _SingleAlert;
        private bool _CoupleAlert;
        private bool _CheckInCheckOutAlert;
        private bool _OnCallTrainingAlert;

        public ObservableCollection<MyMenuItem> MainMenuItems
        {
            get => _mainMenuItems;
            set
            {
                // Returning early on an equal value keeps the setter from raising PropertyChanged,
                // and so from refreshing bindings, when nothing has changed.
                if (Equals(_mainMenuItems, value)) return;

                _mainMenuItems = value;
                OnPropertyChanged();
            }
        }

        public MainMenuType MainMenuType
        {
            get => _mainMenuType;
            set
            {
                // MainMenuType decides which branch PopulateMainMenuItems builds. Setting it does
                // not rebuild the menu, so callers follow the assignment with
                // PopulateMainMenuItems().
                if (_mainMenuType == value) return;

                _mainMenuType = value;
                OnPropertyChanged();
            }
        }

        public bool IsOfflineMode
        {
            get => _isOfflineMode;
            set
            {
                if (_isOfflineMode == value) return;

                _isOfflineMode = value;
                OnPropertyChanged();
            }
        }

        public FileImageSource BusyStatusImageSource
        {
            get => _busyStatusImageSource;
            set
            {
                if (Equals(_busyStatusImageSource, value)) return;

                _busyStatusImageSource = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Nulls the field after disposing it, so a second call, for example from both
        /// HideTransactionsProgressDialog and the view, finds nothing left to dispose.
        /// </summary>
        public void Dispose()
        {
            if (_progressDialogTimer != null)
            {
                _progressDialogTimer.Dispose();
                _progressDialogTimer = null;
            }
        }


        /// <summary>
        /// MainMenuType is set to Main before PopulateMainMenuItems runs, so the first build is
        /// always the main menu. The services are resolved from the Autofac container here, and the
        /// menu item actions created later use them through their closures.
        /// </summary>
        public MainMenuPageModel(INavigation navigation, SplashScreenPage splashScreenPage)
        {
            _isSubscribedForMessageAfterCustomerSelected = false;
            MainMenuType = MainMenuType.Main;
            _navigation = navigation;
            _splashScreenPage = splashScreenPage;
            _locationService = IOCContainer.Container.Resolve<ILocationService>();
            _employeesService = IOCContainer.Container.Resolve<IEmployeesService>();
            _formsService = IOCContainer.Container.Resolve<IFormsService>();
            _poisService = IOCContainer.Container.Resolve<IPoisService>();
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            _keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
            _transactionsService = IOCContainer.Container.Resolve<ITransactionsService>();
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
            IsOfflineMode = Config.IsOfflineMode;
            // Blank is assigned first. SetBusyStatusImageSource only handles Free, Busy and
            // OutOfOffice, so any other BusyStatus value leaves the Blank icon in place.
            BusyStatusImageSource = StyleKit.Icons.Blank;
            SetBusyStatusImageSource();
            MainMenuItems = new ObservableCollection<MyMenuItem>();
            // The menu is built once here. It is rebuilt later when switching to the Distribution
            // menu or when a caller invokes PopulateMainMenuItems again after a permission change.
            PopulateMainMenuItems();
        }

        /// <summary>
        /// Starts location reporting only when the location service is not yet listening, so a
        /// second PreLoad does not stack a second set of subscriptions or a second polling timer.
        /// The TurnMobileAppOff section below runs on every call.
        /// </summary>
        public async Task PreLoad()
        {
            if (!_locationService.IsListening)
            {
                Logger.GetLogger().Debug("StartListening Location Service from main menu");
                // Start Geo-Location Service
                await _locationService.StartListening((uint) (Config.GPSDelay * 1000));
                // The custom BLE permission is requested only when the SendBeaconDataToServer
                // permission flag is set. The result of the request is not checked here.
                if (Config.CheckPermissions(Enums.Permissions.SendBeaconDataToServer))
                {
                    await Xamarin.Essentials.Permissions.RequestAsync<CustomPermissionsBLE>();
                }
                var status = Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>().GetAwaiter().GetResult();
                // With background (Always) location granted, reports are driven by location
                // messages and each one carries coordinates. Otherwise a polling timer queues bare
                // LocationResponse items while a location exists.
                if (Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.LocationAlways>().GetAwaiter().GetResult() == Xamarin.Essentials.PermissionStatus.Granted)
                {
                    // When the geo-location service reports that it has stopped, both the location
                    // subscription and this stop subscription are removed. Location messages that
                    // arrive after that create no more outbox items.
                    MessagingCenter.Subscribe<StopGeoLocationServiceMessage>((object) this, Shared.Globals.Messages.Message_GeoLocationServiceStopped,
                        message =>
                        {
                            MessagingCenter.Unsubscribe<Shared.DataModels.Location>(this, Shared.Globals.Messages.Message_Location);
                            MessagingCenter.Unsubscribe<StopGeoLocationServiceMessage>(this, Shared.Globals.Messages.Message_GeoLocationServiceStopped);
                        });

                    MessagingCenter.Send(new StartGeoLocationServiceMessage(), Shared.Globals.Messages.Message_GeoLocationServiceStarted);

                    // Each Location message becomes a ReadyToSend LocationResponse outbox item. It
                    // is built on the main thread, with the message's timestamp, type,
                    // coordinates, heading, speed and HasLocation copied in by UpdateLocation.
                    MessagingCenter.Subscribe(this, Shared.Globals.Messages.Message_Location,
                        (Action<Shared.DataModels.Location>)(message =>
                        {
                            Device.BeginInvokeOnMainThread((Action)(() =>
                            {
                                var outboxItem = new OutboxItem(
                                    Shared.Globals.MyUtils.GetCurrentDateTime(), EntryType.LocationResponse,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    null,
                                    OutboxItemStatus.ReadyToSend, 0, 0);
                                // Milliseconds since the Unix epoch at the moment of queuing. It
                                // is stored next to message.TimeStamp, so each item carries both
                                // the time of the fix and the time it was queued.
                                var currentUTCTimeInMillisFromEpoch = Shared.Globals.MyUtils.GetCurrentDateTimeLong();
                                outboxItem?.UpdateLocation(message.TimeStamp, message.Type, message.Latitude,
                                    message.Longitude, message.Heading, message.Speed, currentUTCTimeInMillisFromEpoch,
                                    message.HasLocation);
                                _outboxService.Insert(ref outboxItem, false);
                            }));
                        }));
                }
                else
                {
                    // Fallback when Always permission is missing. The existing comment gives the
                    // period in seconds, which the code turns into milliseconds: a
                    // ServerUpdateFrequency of 60 becomes 60000.
                    new Timer(o =>
                    {
                        // Every Config.ServerUpdateFrequency seconds a request is made to the server
                        // with the last location of the device (if exists) so the server will have
                        // an updated list of the active users on the server
                        if (_locationService.HasLocation() &&
                            Config.AppState == AppState.On)
                        {
                            // This item gets no UpdateLocation call, so it holds only the entry
                            // type and the time. The HasLocation check above only decides whether
                            // it is queued at all.
                            var outboxItem = new OutboxItem(
                                Shared.Globals.MyUtils.GetCurrentDateTime(), EntryType.LocationResponse, string.Empty,
                                string.Empty,
                                string.Empty,
                                string.Empty,
                                string.Empty,
                                string.Empty,
                                string.Empty,
                                null,
                                OutboxItemStatus.ReadyToSend, 0, 0);
                            _outboxService.Insert(ref outboxItem);
                        }
                    }, null, 0, Config.ServerUpdateFrequency * 1000);
                }

                // Check time
                if (Config.ServerProtocol >= 29)
                {
                    // 30 × 60 × 1000 = 1800000 ms. The same value is given as both the first and
                    // the repeating timer argument.
                    var serverTimeUTCTimerInterval = 1800000; // 30 minutes
                    _serverTimeUTCTimer = new Timer(async o =>
                    {
                        var networkResponse =
                            await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.GetCurrentTime, null, 0);
                        // A null response, for example when the network is down, skips this round.
                        // The next tick tries again.
                        if (networkResponse == null) return;

                        // Check the data
                        var resultNoEncoding = Shared.Globals.MyUtils.DecodeData(Shared.Globals.MyUtils.GetXMLTagValue(networkResponse, "Data"));
                        // The Data tag is decoded before UtcNow is read from it. An empty decode
                        // result ends this round.
                        if (string.IsNullOrEmpty(resultNoEncoding)) return;

                        // Save UTC time (ticks)
                        var utcnow = Shared.Globals.MyUtils.GetXMLTagValue(resultNoEncoding, "UtcNow");
                        if (string.IsNullOrEmpty(utcnow)) return;
                        // With server configuration, the server's UtcNow is parsed into
                        // ServerTimeUTC, and an unparsable value stores 0. Without it, the
                        // device's own UTC milliseconds since the epoch are stored.
                        Config.ServerTimeUTC = Config.IsConfigFromServer
                            ? long.TryParse(utcnow, out var ticks) ? ticks : 0
                            : Shared.Globals.MyUtils.CurrentUTCTimeInMillisFromEpoch;
                        // DeviceUpTimeBase is taken from Android's elapsed-realtime clock at the
                        // same moment as ServerTimeUTC, so the two values describe the same
                        // instant.
                        Config.DeviceUpTimeBase = Shared.Globals.MyUtils.FromUnixTime(Android.OS.SystemClock.ElapsedRealtime());
                    }, null, serverTimeUTCTimerInterval, serverTimeUTCTimerInterval);
                }
            }

            // Turn Mobile App Off logic

            Guid turnMobileAppOffOutboxItemID =
                Guid.TryParse(
                    _keyValuePairsRepository.Find(
                        KeyValuePairSpecification.KeyIs(KeyValuePair.Key_TurnMobileAppOffOutboxItemID)),
                    out var id)
                    ? id
                    : Guid.Empty;
            // Config receives the ID saved by the previous run before this run's ID overwrites the
            // stored key below. SendMobileAppOff therefore promotes the previous session's
            // TurnMobileAppOff item and not the one created here. A missing or unparsable value
            // gives Guid.Empty, and SendMobileAppOff then does nothing.
            Config.turnMobileAppOffOutboxItemID = turnMobileAppOffOutboxItemID;
            // The new TurnMobileAppOff item is queued as InProgress, so it waits in the outbox
            // until a later start sets it to ReadyToSend.
            var turnMobileAppOffOutboxItem = new OutboxItem(
                Shared.Globals.MyUtils.GetCurrentDateTime(), EntryType.TurnMobileAppOff, string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                null,
                OutboxItemStatus.InProgress, 0, 0);
            _outboxService.Insert(ref turnMobileAppOffOutboxItem);
            // The new item's Guid is stored under Key_TurnMobileAppOffOutboxItemID, so the next
            // PreLoad can find this item.
            _keyValuePairsRepository.InsertOrReplace(new KeyValuePair
            {
                Key = KeyValuePair.Key_TurnMobileAppOffOutboxItemID,
                Value = turnMobileAppOffOutboxItem.Guid.ToString() ?? ""
            });

            // Every 30000 ms the same captured outbox item is written back with Update(ref …,
            // true). The stored item stays current as long as the app runs.
            _turnMobileAppOffTimer = new Timer(o =>
            {
                _outboxService.Update(ref turnMobileAppOffOutboxItem, true);
            }, null, 0, 30000);

            // TurnMobileAppOn is queued first, and then the previous session's TurnMobileAppOff is
            // released, both only once per instance. SendMobileAppOff depends on
            // Config.turnMobileAppOffOutboxItemID having been set above.
            if (!isSentTurnMobileAppOn)
            {
                isSentTurnMobileAppOn = true;
                SendMobileAppOn();
                SendMobileAppOff();
            }

        }

        /// <summary>
        /// Rebuilds the menu for the current MainMenuType. Each branch adds only the items that the
        /// current Config permissions, system modules and ServerProtocol allow, and each item
        /// carries its own click action.
        /// </summary>
        public void PopulateMainMenuItems()
        {
            MainMenuItems.Clear();
            switch (MainMenuType)
            {
                case MainMenuType.Main:
                    // Attendance and attendance reports appear only when the TimeSheet system
                    // module is enabled.
                    if (Config.CheckSystemModules(SystemModules.TimeSheet))
                    {
                        // ShowAttendance checks the same permissions that
                        // ShowAttendanceActionSheet uses to fill the sheet, so from protocol 28 on
                        // the item appears only when the sheet would have at least one entry.
                        if (ShowAttendance())
                        {
                            MainMenuItems.Add(new MyMenuItem(Localization.Attendance,
                                StyleKit.Icons.MainMenu_Attendance,
                                async () =>
                                {
                                    // StartJob is called before the download. The Delay and EndJob
                                    // sit outside the if, so EndJob runs whether or not
                                    // DownloadTransactions succeeded, two seconds after the sheet
                                    // was opened or the download failed.
                                    StartJob();
                                    if (await DownloadTransactions())
                                    {
                                        await ShowAttendanceActionSheet();
                                    }

                                    await Task.Delay(2000);
                                    EndJob();
                                }));
                        }

                        // Below protocol 24 the report item appears without the
                        // ViewAttendanceReport permission.
                        if (Config.CheckPermissions4(Permissions4.ViewAttendanceReport) ||
                            Config.ServerProtocol < 24)
                        {
                            MainMenuItems.Add(new MyMenuItem(Localization.AttendanceReports,
                                StyleKit.Icons.AttendanceReports,
                                async () =>
                                {
                                    // The offline check comes before StartJob, so returning here
                                    // needs no EndJob.
                                    if (Config.IsOfflineMode)
                                    {
                                        MyUtils.Alert(Localization.ThisOperationRequiresNetworkConnection,
                                            Localization.Attention, Localization.OK);
                                        return;
                                    }

                                    StartJob();
                                    // The CustomAttendanceReport permission picks the gaps report,
                                    // which downloads transactions first. Otherwise the plain
                                    // report page opens with no download.
                                    if (Config.CheckPermissions4(Permissions4.CustomAttendanceReport))
                                    {
                                        await DisplayAttendanceReportWithGaps();
                                    }
                                    else
                                    {
                                        await _navigation.PushAsyncSingle(new AttendanceReportPage());
                                    }

                                    await Task.Delay(2000);
                                    EndJob();
                                }));
                        }
                    }

                    if (Config.CheckSystemModules(SystemModules.Tasks))
                    {
                        // The Tasks item is always present when the Tasks module is on. The
                        // other-employees and unassigned items below need further permissions.
                        MainMenuItems.Add(new MyMenuItem(Localization.Tasks, StyleKit.Icons.MainMenu_Tasks, async () =>
                        {
                            await DisplayTasks();
                        }));

                        if (Config.CheckPermissions3(Permissions3.ViewManagedEmployeesTasks))
                        {
                            MainMenuItems.Add(new MyMenuItem(Localization.TasksOthers,
                                StyleKit.Icons.MainMenu_TasksOthers, async () =>
                                {
                                    await OnTasksOthersClick();
                                }));
                        }

                        // From protocol 23, unassigned tasks are gated by their own permissions.
                        // Older protocols reuse ViewManagedEmployeesTasks or
                        // SelfAssignOfUnassignedTasks.
                        if (Config.ServerProtocol >= 23)
                        {
                            if (Config.CheckPermissions3(Permissions3.ViewUnassignedTasksOnlyOfAssociatedDistributionAreas) ||
                                Config.CheckPermissions3(Permissions3.SelfAssignOfUnassignedTasks) ||
                                Config.CheckPermissions4(Permissions4.ViewUnassignedTask))
                            {
                                MainMenuItems.Add(new MyMenuItem(Localization.TasksUnassigned,
                                    StyleKit.Icons.MainMenu_TasksUnassigned,
                                    async () =>
                                    {
                                        await OnTasksUnassignedClick();
                                    }));
                            }
                        }
                        else
                        {
                            if (Config.CheckPermissions3(Permissions3.ViewManagedEmployeesTasks) ||
                                Config.CheckPermissions3(Permissions3.SelfAssignOfUnassignedTasks))
                            {
                                MainMenuItems.Add(new MyMenuItem(Localization.TasksUnassigned,
                                    StyleKit.Icons.MainMenu_TasksUnassigned,
                                    async () =>
                                    {
                                        await OnTasksUnassignedClick();
                                    }));
                            }
                        }
                    }

                    // From protocol 20 the catalog needs BrowseCatalog. Older servers gate it on
                    // AddCatalogItemsToEntries.
                    if (Config.ServerProtocol >= 20)
                    {
                        if (Config.CheckPermissions3(Permissions3.BrowseCatalog))
                        {
                            MainMenuItems.Add(new MyMenuItem(Localization.Catalog,
                                StyleKit.Icons.MainMenu_Catalog, async () =>
                                {
                                    await DisplayCatalog();
                                }));
                        }
                    }
                    else
                    {
                        if (Config.CheckPermissions(Enums.Permissions.AddCatalogItemsToEntries))
                        {
                            MainMenuItems.Add(new MyMenuItem(Localization.Catalog, StyleKit.Icons.MainMenu_Catalog,
                                async () =>
                                {
                                    await DisplayCatalog();
                                }));
                        }
                    }

                    // Either the accept or the reject view permission is enough to show Bids. The
                    // action refuses to run in offline mode.
                    if (Config.CheckPermissions3(Permissions3.ViewAcceptBid) || Config.CheckPermissions3(Permissions3.ViewRejectBid))
                    {
                        MainMenuItems.Add(new MyMenuItem(Localization.Bids, StyleKit.Icons.MainMenu_Bids, async () =>
                        {
                            if (Config.IsOfflineMode)
                            {
                                MyUtils.Alert(Localization.ThisOperationRequiresNetworkConnection, Localization.Attention, Localization.OK);
                                return;
                            }
                            await DisplayBids();
                        }));
                    }

                    // Forms need both the Forms system module and the FillForms permission.
                    if (Config.CheckSystemModules(SystemModules.Forms) && Config.CheckPermissions2(Permissions2.FillForms))
                    {
                        MainMenuItems.Add(new MyMenuItem(Localization.Forms, StyleKit.Icons.MainMenu_Form, async () =>
                        {
                            await DisplayForms();
                        }));
                    }

                    // From protocol 23 the POI list needs BrowsePOIList. Older protocols always
                    // show it.
                    if (Config.ServerProtocol >= 23)
                    {
                        if (Config.CheckPermissions4(Permissions4.BrowsePOIList))
                        {
                            MainMenuItems.Add(new MyMenuItem(Localization.POIs, StyleKit.Icons.Pois, async () =>
                            {
                                await DisplayPois();
                            }));
                        }
                    }
                    else
                    {
                        MainMenuItems.Add(new MyMenuItem(Localization.POIs, StyleKit.Icons.Pois, async () =>
                        {
                            await DisplayPois();
                        }));
                    }

                    // Sent entries appear whatever the permissions.
                    MainMenuItems.Add(new MyMenuItem(Localization.SentEntries, StyleKit.Icons.MainMenu_SentEntries,
                        async () =>
                        {
                            await DisplaySentEntries();
                        }));

                    if (!Config.CheckSystemModules(SystemModules.HideLocationMenu))
                    {
                        MainMenuItems.Add(new MyMenuItem(Localization.Location, StyleKit.Icons.MainMenu_Location,
                            async () =>
                            {
                                await ShowLocationActionSheet();
                            }));
                    }

                    // The emergency message goes straight to the network service with the last
                    // known location and the current epoch milliseconds, not through the outbox.
                    // The toast text depends only on IsOfflineMode.
                    if (!Config.CheckSystemModules(SystemModules.HideEmergencyMenu))
                    {
                        MainMenuItems.Add(new MyMenuItem(Localization.Emergency, StyleKit.Icons.MainMenu_Emergency,
                            async () =>
                            {
                                var lastLocation = _locationService.GetLastKnownLocation();
                                long currentTimeInMillisFromEpoch = Shared.Globals.MyUtils.GetCurrentDateTimeLong();
                                await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.EmergencyResponse, lastLocation,
                                    currentTimeInMillisFromEpoch);
                                Shared.Globals.MyUtils.Toast(Config.IsOfflineMode ? Localization.EntryWillBeSentLater : Localization.EntryWillBeSentSoon);
                                // After the message is sent, the call center is dialled only if a
                                // number is configured and the device can make phone calls.
                                // Otherwise the action ends after the toast.
                                if (string.IsNullOrEmpty(Config.EmergencyCallCenter)) return;
                                var phoneDialer = CrossMessaging.Current.PhoneDialer;
                                if (!phoneDialer.CanMakePhoneCall) return;
                                Shared.Globals.MyUtils.MakeAPhoneCall(Config.EmergencyCallCenter, phoneDialer);
                            }));
                    }

                    if (Config.CheckSystemModules(SystemModules.Distribution))
                    {
                        MainMenuItems.Add(new MyMenuItem(Localization.Distribution,
                            StyleKit.Icons.MainMenu_Distribution, async () =>
                            {
                                // A failed download keeps the main menu. On success the menu
                                // switches to Distribution and is rebuilt in place.
                                if (!await DownloadTransactions()) return;
                                MainMenuType = MainMenuType.Distribution;
                                PopulateMainMenuItems();
                            }));
                    }

                    MainMenuItems.Add(new MyMenuItem(Localization.Settings,
                        StyleKit.Icons.MainMenu_Settings,
                        async () =>
                        {
                            await _navigation.PushModalAsyncSingle(new SettingsPageX1());
                        }));


                    // Logout appears only with RequireLoginToClient. If no splash page was passed
                    // to the constructor, tapping it does nothing.
                    if (Config.CheckPermissions2(Permissions2.RequireLoginToClient))
                    {
                        MainMenuItems.Add(new MyMenuItem(Localization.Logout, StyleKit.Icons.MainMenu_Logout,
                            async () =>
                            {
                                if (_splashScreenPage != null)
                                {
                                    // Init(true) is called on the existing splash page before it
                                    // is pushed modally again, so the same page instance is reused
                                    // for the login screen.
                                    _splashScreenPage.Init(true);
                                    await _navigation.PushModalAsyncSingle(_splashScreenPage);
                                }
                            }));
                    }

                    break;

                // Each Distribution item's color comes from its entry type, and its label is the
                // Config.TaskEntries element at a fixed index, for example index 7 for
                // TaskNotDone. A tap starts a barcode scan for that entry type.
                case MainMenuType.Distribution:
                    if (Config.CheckPermissions4(Permissions4.NotTaskDistributionNotDoneTask))
                    {
                        MainMenuItems.Add(new MyMenuItem(
                            MyUtils.ConvertEntryTypeToStatusColor(EntryType.TaskNotDone), Config.TaskEntries[7],
                            () => { OnBarCodeScanRequest(EntryType.TaskNotDone); }));
                    }

                    if (Config.CheckPermissions4(Permissions4.NotTaskDistributionConfirmTask))
                    {
                        MainMenuItems.Add(new MyMenuItem(
                            MyUtils.ConvertEntryTypeToStatusColor(EntryType.ConfirmTask), Config.TaskEntries[0],
                            () => { OnBarCodeScanRequest(EntryType.ConfirmTask); }));
                    }

                    if (Config.CheckPermissions4(Permissions4.NotTaskDistributionEnRouteTask))
                    {
                        MainMenuItems.Add(new MyMenuItem(
                            MyUtils.ConvertEntryTypeToStatusColor(EntryType.EnRouteToTask), Config.TaskEntries[2],
                            () => { OnBarCodeScanRequest(EntryType.EnRouteToTask); }));
                    }

                    if (Config.CheckPermissions4(Permissions4.NotTaskDistributionSuspendTask))
                    {
                        MainMenuItems.Add(new MyMenuItem(
                            MyUtils.ConvertEntryTypeToStatusColor(EntryType.SuspendTask), Config.TaskEntries[5],
                            () => { OnBarCodeScanRequest(EntryType.SuspendTask); }));
                    }

                    if (Config.CheckPermissions4(Permissions4.NotTaskDistributionCloseTask))
                    {
                        MainMenuItems.Add(new MyMenuItem(
                            MyUtils.ConvertEntryTypeToStatusColor(EntryType.CloseTask), Config.TaskEntries[6],
                            () => { OnBarCodeScanRequest(EntryType.CloseTask); }));
                    }

                    if (Config.CheckPermissions5(Permissions5.NotTaskDistributionTaskEntryCustom1))
                    {
                        MainMenuItems.Add(new MyMenuItem(
                            MyUtils.ConvertEntryTypeToStatusColor(EntryType.Custom1), Config.TaskEntries[13],
                            () => { OnBarCodeScanRequest(EntryType.Custom1); }));
                    }

                    if (Config.CheckPermissions5(Permissions5.NotTaskDistributionTaskEntryCustom2))
                    {
                        MainMenuItems.Add(new MyMenuItem(
                            MyUtils.ConvertEntryTypeToStatusColor(EntryType.Custom2), Config.TaskEntries[14],
                            () => { OnBarCodeScanRequest(EntryType.Custom2); }));
                    }

                    if (Config.CheckPermissions5(Permissions5.NotTaskDistributionTaskEntryCustom3))
                    {
                        MainMenuItems.Add(new MyMenuItem(
                            MyUtils.ConvertEntryTypeToStatusColor(EntryType.Custom3), Config.TaskEntries[15],
                            () => { OnBarCodeScanRequest(EntryType.Custom3); }));
                    }

                    if (Config.CheckPermissions5(Permissions5.NotTaskDistributionTaskEntryCustom4))
                    {
                        MainMenuItems.Add(new MyMenuItem(
                            MyUtils.ConvertEntryTypeToStatusColor(EntryType.Custom4), Config.TaskEntries[16],
                            () => { OnBarCodeScanRequest(EntryType.Custom4); }));
                    }

                    break;
            }

            // The refresh message is sent after every rebuild, even when no item qualified and the
            // list is empty.
            MessagingCenter.Send(this, Shared.Globals.Messages.Message_MainMenuRefresh);
        }

        /// <summary>
        /// Below protocol 28 attendance is always shown, and the sheet then always offers Clock In
        /// and Clock Out. From 28 on, any one of the listed view permissions is enough.
        /// </summary>
        bool ShowAttendance()
        {
            if (Config.ServerProtocol < 28)
            {
                return true;
            }

            return (
                        Config.CheckPermissions4(Permissions4.ViewClockIn) ||
                        Config.CheckPermissions4(Permissions4.ViewClockOut) ||
                        Config.CheckPermissions2(Permissions2.ViewVacation) ||
                        Config.CheckPermissions2(Permissions2.ViewMilitaryReserveDuty) ||
                        Config.CheckPermissions2(Permissions2.ViewSickness) ||
                        Config.CheckPermissions2(Permissions2.ViewOnCall) ||
                        Config.CheckPermissions3(Permissions3.ViewOnCallStart) ||
                        Config.CheckPermissions3(Permissions3.ViewOnCallEnd) ||
                        Config.CheckPermissions3(Permissions3.ViewTripStart) ||
                        Config.CheckPermissions3(Permissions3.ViewTripEnd) ||
                        Config.CheckPermissions2(Permissions2.ViewAmountSold) ||
                        Config.CheckPermissions2(Permissions2.ViewTraining) ||
                        Config.CheckPermissions2(Permissions2.ViewChildSickness) ||
                        Config.CheckPermissions2(Permissions2.ViewFloatingHoliday) ||
                        Config.CheckPermissions2(Permissions2.ViewUnusualEvent) ||
                        Config.CheckPermissions3(Permissions3.ViewOfficeWorkStart) ||
                        Config.CheckPermissions3(Permissions3.ViewOfficeWorkEnd) ||
                        Config.CheckPermissions3(Permissions3.ViewBreakStart) ||
                        Config.CheckPermissions3(Permissions3.ViewBreakEnd) ||
                        Config.CheckPermissions3(Permissions3.ViewAbsentStart) ||
                        Config.CheckPermissions3(Permissions3.ViewAbsentEnd)
                    );
        }

        /// <summary>
        /// Forms that need a customer first subscribe a one-time handler for the customer-selected
        /// message and then open the customer search page. Other forms open their fields page
        /// directly. Both paths run inside the progress-dialog helper, and navigation is moved onto
        /// the main thread.
        /// </summary>
        async Task PerformOneFormSelection(Form form)
        {
            // The flag makes sure that opening several customer-requiring forms before a customer
            // is chosen leaves only one subscription.
            if (form.CheckFlag(FormFlags.RequiresCustomerSelection) && !_isSubscribedForMessageAfterCustomerSelected)
            {
                _isSubscribedForMessageAfterCustomerSelected = true;
                // Subscribe to message after customer is selected
                MessagingCenter.Subscribe<string, Poi>(this, Shared.Globals.Messages.Message_AfterCustomerSelected,
                    async (s, customerPoi) =>
                    {
                        // The handler clears the flag and unsubscribes itself before doing
                        // anything else, so one customer selection opens one form.
                        _isSubscribedForMessageAfterCustomerSelected = false;
                        MessagingCenter.Unsubscribe<string, Poi>(this,
                            Shared.Globals.Messages.Message_AfterCustomerSelected);
                        await Shared.Globals.MyUtils.ExecuteActionWithProgressDialogAsync(
                            "Main menu Message_AfterCustomerSelected",
                            () =>
                            {
                                // Uses _selectedForm instead of the captured form parameter, so
                                // the form opened is the one most recently selected.
                                var formFieldsPageX1 = new FormFieldsPageX1(EntryType.FormFilled, _selectedForm,
                                    null, customerPoi);
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await _navigation.PushModalAsyncSingle(formFieldsPageX1);
                                });
                            }
                        );
                    }, null);
            }

            await Shared.Globals.MyUtils.ExecuteActionWithProgressDialogAsync(
                "main menu will select customer",
                () =>
                {
                    // The copy is stored before the customer search page opens, so the handler
                    // above can read it when the selection comes back.
                    _selectedForm = new Form(form);
                    if (form.CheckFlag(FormFlags.RequiresCustomerSelection))
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            // The user first confirms the "select customer" alert. Only then does
                            // the search page, limited to Customer POIs, open.
                            await MyUtils.AlertAsync(
                                Localization.YouHaveToSelectCustomerBeforeYouFillTheForm,
                                Localization.Attention, Localization.OK);
                            await _navigation.PushModalAsyncSingle(
                                new PoiSearchPageX1(false, PoiType.Customer));
                        });
                    }
                    else
                    {
                        // Without a customer requirement, the fields page gets the original form
                        // and not the _selectedForm copy.
                        var formFieldsPageX1 = new FormFieldsPageX1(EntryType.FormFilled, form);
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await _navigation.PushModalAsyncSingle(formFieldsPageX1);
                        });
                    }
                }
            );
        }


        /// <summary>
        /// Returns without scanning when an integrated hardware scanner is present or camera
        /// permission is refused. Otherwise it remembers the entry type and shows the camera
        /// scanner with a footer that holds a red guide line and a Cancel button.
        /// </summary>
        public async void OnBarCodeScanRequest(EntryType entryType)
        {
            // Do not scan if the scanning was implemented using an API from Honeywell's SDK
            if (Shared.Globals.MyUtils.IsIntegratedBarcodeScanner)
            {
                return;
            }

            if (!await Shared.Globals.MyUtils.IsPermissions(Permission.Camera))
            {
                return;
            }

            // Stored before the scanner opens, because OnScanResult has no other way to learn
            // which entry type the scan was for.
            _entryType = entryType;

            Device.BeginInvokeOnMainThread(async () =>
            {
                StackLayout footerGrid = new StackLayout
                {
                    Padding = new Thickness(10),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };
                Button cancelButton = new Button
                {
                    Text = Localization.Cancel,
                    VerticalOptions = LayoutOptions.End,
                };
                // Cancel stops scanning and detaches the handler before popping, so no camera
                // result arrives after the switch to manual entry.
                cancelButton.Clicked += (a, b) =>
                {
                    if (_isOnBarcodeCancelClick)
                    {
                        return;
                    }

                    _isOnBarcodeCancelClick = true;
                    _scannerPage.IsScanning = false;
                    _scannerPage.OnScanResult -= OnScanResult;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Shared.Globals.MyUtils.NavigationPopModalAsync(_navigation);
                        _isOnBarcodeCancelClick = false;
                        // A confirmed manual barcode is wrapped in a Result with null ResultPoints
                        // and the EAN_13 format. OnScanResult uses the null ResultPoints to tell
                        // that the scanner page has already been closed.
                        var promptResult = await Shared.Globals.MyUtils.PromptAsync(Localization.Barcode,
                            null, Localization.OK, Localization.Cancel, "");
                        if (promptResult.Ok)
                        {
                            var result = new Result(promptResult.Text, null, null, BarcodeFormat.EAN_13);
                            OnScanResult(result);
                        }
                    });
                };
                BoxView boxView = new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = Xamarin.Forms.Color.Red,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                footerGrid.Children.Add(boxView);
                footerGrid.Children.Add(cancelButton);
                // The page is created only when none exists yet, and later requests reuse it.
                // Attaching OnScanResult each time is balanced by the detach in the result and
                // cancel paths.
                if (_scannerPage == null)
                {
                    _scannerPage = new ZXingScannerPage(null, footerGrid);
                }

                _scannerPage.OnScanResult += OnScanResult;

                _scannerPage.IsScanning = true;
                await _navigation.PushModalAsyncSingle(_scannerPage);
            });
        }

        /// <summary>
        /// A camera result carries ResultPoints and closes the scanner. Both camera and manual
        /// results then look up a task by barcode and open a form for it, or fall back to a form
        /// chosen by entry type alone.
        /// </summary>
        public void OnScanResult(Result result)
        {
            // Scanning is stopped and the handler detached at once on the scanner's thread, so
            // that further frames do not call back again before the main-thread block runs.
            if (result.ResultPoints != null)
            {
                _scannerPage.IsScanning = false;
                _scannerPage.OnScanResult -= OnScanResult;
            }

            Device.BeginInvokeOnMainThread(async () =>
            {
                // The barcode is trimmed, so "  123 " and "123" match the same task.
                string barcode = result.Text.Trim();
                if (result.ResultPoints != null)
                {
                    _scannerPage.IsScanning = false;
                    _scannerPage.OnScanResult -= OnScanResult;
                    await Shared.Globals.MyUtils.NavigationPopModalAsync(_navigation);
                }

                // ConfirmTask and EnRouteToTask skip the task lookup and always take the
                // form-by-entry-type path below.
                List<Shared.DataModels.DatabaseTables.Task> tasks = _entryType == EntryType.ConfirmTask || _entryType == EntryType.EnRouteToTask ? null : _tasksService.GetTasks(barcode, true);
                if (tasks != null && tasks.Any())
                {
                    // Only the first matching task is used. It is reloaded by Guid, and its
                    // additional-info and external-files XML are parsed before the form page
                    // receives it.
                    Shared.DataModels.DatabaseTables.Task task = _tasksService.GetTask(tasks[0].Guid);
                    task.ParseAdditionalInfoXml();
                    task.ParseExternalFilesXml();
                    // Forms are chosen by entry type and by the task's type, and the first one is
                    // opened. When there are none, an alert is shown and nothing is sent.
                    List<Form> forms = _formsService.GetForms(_entryType,
                        Config.CheckPermissions2(Permissions2.ViewUnpublishedForms), task.TaskTypeGuid);
                    if (forms != null && forms.Any())
                    {
                        await _navigation.PushModalAsyncSingle(
                            new FormFieldsPageX1(_entryType, forms[0], task, null, null, barcode));
                    }
                    else
                    {
                        MyUtils.Alert(Localization.NoFormFoundPleaseContactSystemAdministrator,
                            Localization.Attention, Localization.OK);
                    }
                }
                else
                {
                    // Without a matching task, a single form for the entry type is opened. The
                    // page is created with EntryType.FormFilled, not with _entryType.
                    Form form = _formsService.GetForm(Config.CheckPermissions2(Permissions2.ViewUnpublishedForms),
                        _entryType);
                    if (form != null)
                    {
                        FormFieldsPageX1 formFieldsPageX1 = new FormFieldsPageX1(EntryType.FormFilled, form, null,
                            null, null,
                            barcode);
                        await _navigation.PushModalAsyncSingle(formFieldsPageX1);
                    }
                    else
                    {
                        // No form for the entry type shows the "not authorized to search for
                        // unassigned task" message.
                        await Shared.Globals.MyUtils.AlertAsync(Localization.NotAuthorizedToSearchForUnassignedTask,
                            Localization.Attention, Localization.OK);
                    }
                }
            });
        }

        /// <summary>
        /// Same pattern as the other Display methods: StartJob, then open the page only if
        /// DownloadTransactions returns true, then wait 2000 ms and call EndJob on both outcomes.
        /// </summary>
        async Task DisplayBids()
        {
            StartJob();
            if (await DownloadTransactions())
            {
                await _navigation.PushAsyncSingle(new BidsTabbedPage());
            }

            await Task.Delay(2000);
            EndJob();
        }

        async Task DisplayCatalog()
        {
            StartJob();
            if (await DownloadTransactions())
            {
                await _navigation.PushModalAsyncSingle(new CatalogCategoriesAndItemsPageX1());
            }

            await Task.Delay(2000);
            EndJob();
        }

        async Task DisplayForms()
        {
            StartJob();
            if (await DownloadTransactions())
            {
                List<Form> forms = _formsService.GetForms(EntryType.FormFilled,
                    Config.CheckPermissions2(Permissions2.ViewUnpublishedForms));
                // The forms list is skipped only when there is exactly one form and no saved
                // forms. In that case the single form goes straight to PerformOneFormSelection. A
                // null list fails the Count test and opens the list page.
                if (forms?.Count == 1 && _outboxService.GetSavedForms().Count == 0)
                {
                    // If there's just one form and no saved forms no need to display the forms page
                    await PerformOneFormSelection(forms[0]);
                }
                else
                {
                    await _navigation.PushModalAsyncSingle(
                        new FormsPageX1(EntryType.FormFilled));
                }
            }

            await Task.Delay(2000);
            EndJob();
        }

        /// <summary>
        /// Refreshes transactions on startup when needed, then opens the screen saved in
        /// Config.LastStartupScreenType. MainMenu and values not listed in the switch leave the
        /// user on the menu.
        /// </summary>
        public async Task DisplayStartupScreen()
        {
            if (!Config.IsOfflineMode)
            {
                if (Config.CheckCatalogPermissions(CatalogPermissions
                    .DownloadFullCatalogOnFirstActivationOfTheDay))
                {
                    // The day is compared as an integer in yyyyMMdd form. The first start on a new
                    // day forces a full sync. Later starts that day download again only if the
                    // last download failed.
                    if (Config.LastTimeTransactionsUpdatedDay !=
                        Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")))
                    {
                        await DownloadTransactions(true);
                    }
                    else if (_transactionsService.lastTransactionsDownloadFailed())
                    {
                        await DownloadTransactions();
                    }
                }
                else if (_transactionsService.lastTransactionsDownloadFailed())
                {
                    await DownloadTransactions();
                }
            }

            switch (Config.LastStartupScreenType)
            {
                case StartupScreenType.Tasks:
                    await DisplayTasks();
                    break;
                case StartupScreenType.UnassignedTasks:
                    await OnTasksUnassignedClick();
                    break;
                case StartupScreenType.ActiveDevices:
                    await _navigation.PushAsyncSingle(new ActiveDevicesPageMasterDetail());
                    break;
                case StartupScreenType.Forms:
                    await DisplayForms();
                    break;
                case StartupScreenType.Bids:
                    await DisplayBids();
                    break;
                case StartupScreenType.Map:
                    // The map is centered on the last known location, which is read once for
                    // latitude and once for longitude. The first flag is true only for manager
                    // users.
                    await _navigation.PushModalAsyncSingle(
                        new MapPage(Config.UserType == UserType.Manager,
                            new Position(_locationService.GetLastKnownLocation().Latitude,
                                _locationService.GetLastKnownLocation().Longitude), "Me"));
                    break;
                // Distribution opens only after a successful download, matching the Distribution
                // menu item.
                case StartupScreenType.Distribution:
                    if (await DownloadTransactions())
                    {
                        MainMenuType = MainMenuType.Distribution;
                        PopulateMainMenuItems();
                    }

                    break;
                case StartupScreenType.MainMenu:
                    break;
            }
        }

        async Task DisplaySentEntries()
        {
            StartJob();
            if (await DownloadTransactions())
            {
                await _navigation.PushAsyncSingle(new SentEntriesPage());
            }

            await Task.Delay(2000);
            EndJob();
        }

        async Task DisplayTasks()
        {
            StartJob();
            if (await DownloadTransactions())
            {
                await _navigation.PushModalAsyncSingle(new TasksPageX1(TasksPageModelType.Tasks));
            }

            await Task.Delay(2000);
            EndJob();
        }

        async Task DisplayAttendanceReportWithGaps()
        {
            StartJob();
            if (await DownloadTransactions())
            {
                await _navigation.PushModalAsyncSingle(new AttendanceReportWithGapsPageX1());
            }

            await Task.Delay(2000);
            EndJob();
        }

        /// <summary>
        /// Unassigned tasks open without a transactions download, but they require online mode.
        /// </summary>
        public async Task OnTasksUnassignedClick()
        {
            if (Config.IsOfflineMode)
            {
                MyUtils.Alert(Localization.ThisOperationRequiresNetworkConnection, Localization.Attention,
                    Localization.OK);
                return;
            }

            StartJob();
            await _navigation.PushModalAsyncSingle(new TasksPageX1(TasksPageModelType.TasksUnassigned));
            await Task.Delay(2000);
            EndJob();
        }

        public async Task OnTasksOthersClick()
        {
            if (Config.IsOfflineMode)
            {
                MyUtils.Alert(Localization.ThisOperationRequiresNetworkConnection, Localization.Attention,
                    Localization.OK);
                return;
            }

            StartJob();
            MyUtils.ShowLoading(Localization.Loading);
            // A null employee list is treated as a network failure. EndJob is called before the
            // early return, so the job started above is always closed.
            List<Tuple<Guid, string, bool, string>> employees = await _employeesService.GetEmployeesAsync();
            MyUtils.HideLoading();
            if (employees == null)
            {
                MyUtils.Alert(Localization.ThisOperationRequiresNetworkConnection, Localization.Attention,
                    Localization.OK);
                EndJob();
                return;
            }

            await _navigation.PushAsyncSingle(new EmployeesPage(employees, null, null, false, false, null, true));
            await Task.Delay(2000);
            EndJob();
        }

        async Task DisplayPois()
        {
            StartJob();
            if (await DownloadTransactions())
            {
                await _navigation.PushModalAsyncSingle(new PoiSearchPageX1(false, Config.LastPoiSearchPageSelectedTypes, 0d, null, true));
            }

            await Task.Delay(2000);
            EndJob();
        }

        /// <summary>
        /// Maps Config.BusyStatus to its icon. Values other than the three handled ones leave the
        /// current icon unchanged.
        /// </summary>
        public void SetBusyStatusImageSource()
        {
            switch (Config.BusyStatus)
            {
                case BusyStatus.Free:
                    BusyStatusImageSource = StyleKit.Icons.Free;
                    break;
                case BusyStatus.Busy:
                    BusyStatusImageSource = StyleKit.Icons.Busy;
                    break;
                case BusyStatus.OutOfOffice:
                    BusyStatusImageSource = StyleKit.Icons.OutOfOffice;
                    break;
            }
        }

        /// <summary>
        /// A full sync first overwrites Config.LastTimeTransactionsUpdated with a fixed constant.
        /// If ItsAboutTimeToDownloadCatalog then says no download is due, the result is true.
        /// Otherwise it is the download result OR'ed with IsOfflineMode, so offline callers go on
        /// even after a failed download.
        /// </summary>
        async Task<bool> DownloadTransactions(bool isFullDataSync = false)
        {
            if (isFullDataSync)
            {
                Logger.GetLogger().Debug("Full data sync");
                Config.LastTimeTransactionsUpdated = 5184000000;
            }

            if (!_transactionsService.ItsAboutTimeToDownloadCatalog())
            {
                return true;
            }

            return await Shared.Globals.MyUtils.GetTransactionsWithLoadingDialog(_transactionsService) || IsOfflineMode;
        }

        /// <summary>
        /// The dialog title shows parsed/total counts, and the percentage is recomputed every 100
        /// ms from the Config counters that the download updates.
        /// </summary>
        void ShowTransactionsProgressDialog()
        {
            _progressDialog = Shared.Globals.MyUtils.Progress(Localization.Loading);
            _progressDialogTimer = new Timer(o =>
            {
                _progressDialog.Title = string.Format("{0}\n{1}/{2}", Localization.Loading,
                    Config.TransactionsToDownloadParsed, Config.TransactionsToDownloadTotal);
                // The float division keeps fractions before scaling: 25 parsed of 200 gives 0.125
                // × 100 = 12. When nothing has been parsed yet the result is 0 without dividing.
                _progressDialog.PercentComplete = Config.TransactionsToDownloadParsed == 0 ? 0 : (int) ((float)
                    Config.TransactionsToDownloadParsed / Config.TransactionsToDownloadTotal * 100);
            }, null, 0, 100);
        }

        void HideTransactionsProgressDialog()
        {
            _progressDialog?.Hide();
            // The timer is cancelled before Dispose, so no update touches the hidden dialog after
            // this point.
            _progressDialogTimer?.Cancel();
            Dispose();
        }

        /// <summary>
        /// Builds the location sub-menu: GPS info and Send Location always, Show on Map with the
        /// ViewMaps permission, Active Devices for managers. It opens the sheet modally with this
        /// model, so the sheet can call back through the sub-menu message.
        /// </summary>
        async Task ShowLocationActionSheet()
        {
            // Re-subscribing first means that a sub-menu click pops the sheet and then runs the
            // chosen item's action on the main thread.
            SubscribeMessagingCenterOnSubMenuClick();
            var locationMenuItems = new ObservableCollection<MyMenuItem>
            {
                new MyMenuItem(Localization.GPSInfo, StyleKit.Icons.GPS, () =>
                {
                    _navigation.PushAsyncSingle(new GPSInfoPage(_locationService.GetLastKnownLocation()));
                }),
                new MyMenuItem(Localization.SendLocation, StyleKit.Icons.Location, () =>
                {
                    // A manual location send queues a bare ReadyToSend LocationResponse item. The
                    // toast wording only says whether it will go out later (offline) or soon.
                    var outboxItem = new OutboxItem(
                        Shared.Globals.MyUtils.GetCurrentDateTime(), EntryType.LocationResponse,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        null,
                        OutboxItemStatus.ReadyToSend, 0, 0);
                    _outboxService.Insert(ref outboxItem);
                    Shared.Globals.MyUtils.Toast(Config.IsOfflineMode ? Localization.EntryWillBeSentLater : Localization.EntryWillBeSentSoon);
                }),
            };
            if (Config.CheckPermissions(Enums.Permissions.ViewMaps))
            {
                locationMenuItems.Add(new MyMenuItem(Localization.ShowOnMap, StyleKit.Icons.Map, () =>
                {
                    if (Config.IsOfflineMode)
                    {
                        MyUtils.Alert(Localization.ThisOperationRequiresNetworkConnection, Localization.Attention,
                            Localization.OK);
                        return;
                    }

                    _navigation.PushModalAsyncSingle(
                        new MapPage(Config.UserType == UserType.Manager,
                            new Position(_locationService.GetLastKnownLocation().Latitude,
                                _locationService.GetLastKnownLocation().Longitude), "Me"));
                }));
            }

            // Active Devices is offered to manager users only, and like the map it refuses to open
            // offline.
            if (Config.UserType == UserType.Manager)
            {
                locationMenuItems.Add(new MyMenuItem(Localization.ActiveDevices, StyleKit.Icons.ActiveDevices,
                    async () =>
                    {
                        if (Config.IsOfflineMode)
                        {
                            MyUtils.Alert(Localization.ThisOperationRequiresNetworkConnection, Localization.Attention,
                                Localization.OK);
                            return;
                        }

                        await _navigation.PushAsyncSingle(new ActiveDevicesPageMasterDetail());
                    }));
            }

            await _navigation.PushModalAsyncSingle(new LocationX1(this, locationMenuItems));
        }

        /// <summary>
        /// Adds one item per permitted attendance type, in a fixed order. Below protocol 28, Clock
        /// In and Clock Out are always added. Each item routes through OnAttendanceSubMenuClick
        /// with its entry type.
        /// </summary>
        async Task ShowAttendanceActionSheet()
        {
            SubscribeMessagingCenterOnSubMenuClick();
            var attendanceMenuItems = new ObservableCollection<MyMenuItem>();
            if (Config.CheckPermissions4(Permissions4.ViewClockIn) || Config.ServerProtocol < 28)
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.ClockIn, StyleKit.Icons.ClockIn, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.ClockIn);
                }));
            }

            if (Config.CheckPermissions4(Permissions4.ViewClockOut) || Config.ServerProtocol < 28)
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.ClockOut, StyleKit.Icons.ClockOut, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.ClockOut);
                }));
            }

            if (Config.CheckPermissions2(Permissions2.ViewVacation))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.Vacation, StyleKit.Icons.Vacation, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.Vacation);
                }));
            }

            if (Config.CheckPermissions2(Permissions2.ViewMilitaryReserveDuty))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.MilitaryReserve, StyleKit.Icons.MilitaryReserve,
                    () =>
                    {
                        OnAttendanceSubMenuClick(EntryType.MilitaryReserveDuty);
                    }));
            }

            if (Config.CheckPermissions2(Permissions2.ViewSickness))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.Sickness, StyleKit.Icons.Sickness, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.Sickness);
                }));
            }

            if (Config.CheckPermissions2(Permissions2.ViewOnCall))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.OnCall, StyleKit.Icons.OnCall, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.OnCall);
                }));
            }

            if (Config.CheckPermissions3(Permissions3.ViewOnCallStart))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.OnCallStart, StyleKit.Icons.OnCallStart,
                    () =>
                    {
                        OnAttendanceSubMenuClick(EntryType.OnCallStart);
                    }));
            }

            if (Config.CheckPermissions3(Permissions3.ViewOnCallEnd))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.OnCallEnd, StyleKit.Icons.OnCallEnd, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.OnCallEnd);
                }));
            }

            if (Config.CheckPermissions3(Permissions3.ViewTripStart))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.TripStart, StyleKit.Icons.TripStart, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.TripStart);
                }));
            }

            if (Config.CheckPermissions3(Permissions3.ViewTripEnd))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.TripEnd, StyleKit.Icons.TripEnd, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.TripEnd);
                }));
            }

            if (Config.CheckPermissions2(Permissions2.ViewAmountSold))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.AmountSold, StyleKit.Icons.AmountSold, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.AmountSold);
                }));
            }

            if (Config.CheckPermissions2(Permissions2.ViewTraining))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.Training, StyleKit.Icons.Training, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.Training);
                }));
            }

            if (Config.CheckPermissions2(Permissions2.ViewChildSickness))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.ChildSickness, StyleKit.Icons.ChildSickness,
                    () =>
                    {
                        OnAttendanceSubMenuClick(EntryType.ChildSickness);
                    }));
            }

            if (Config.CheckPermissions2(Permissions2.ViewFloatingHoliday))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.FloatingHoliday, StyleKit.Icons.FloatingHoliday,
                    () =>
                    {
                        OnAttendanceSubMenuClick(EntryType.FloatingHoliday);
                    }));
            }

            if (Config.CheckPermissions2(Permissions2.ViewUnusualEvent))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.UnusualEvent, StyleKit.Icons.UnusualEvent, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.UnusualEvent);
                }));
            }

            if (Config.CheckPermissions3(Permissions3.ViewOfficeWorkStart))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.OfficeWorkStart, StyleKit.Icons.OfficeWorkStart,
                    () =>
                    {
                        OnAttendanceSubMenuClick(EntryType.OfficeWorkStart);
                    }));
            }

            if (Config.CheckPermissions3(Permissions3.ViewOfficeWorkEnd))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.OfficeWorkEnd, StyleKit.Icons.OfficeWorkEnd, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.OfficeWorkEnd);
                }));
            }

            if (Config.CheckPermissions3(Permissions3.ViewBreakStart))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.BreakStart, StyleKit.Icons.BreakStart, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.BreakStart);
                }));
            }

            if (Config.CheckPermissions3(Permissions3.ViewBreakEnd))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.BreakEnd, StyleKit.Icons.BreakEnd, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.BreakEnd);
                }));
            }

            if (Config.CheckPermissions3(Permissions3.ViewAbsentStart))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.AbsentStart, StyleKit.Icons.AbsentStart, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.AbsentStart);
                }));
            }

            if (Config.CheckPermissions3(Permissions3.ViewAbsentEnd))
            {
                attendanceMenuItems.Add(new MyMenuItem(Localization.AbsentEnd, StyleKit.Icons.AbsentEnd, () =>
                {
                    OnAttendanceSubMenuClick(EntryType.AbsentEnd);
                }));
            }

            await _navigation.PushModalAsyncSingle(new AttendanceX1(this, attendanceMenuItems));
        }

        /// <summary>
        /// Unsubscribing before subscribing keeps exactly one handler, however often a sheet is
        /// opened. The handler pops the sheet, stores the employee list from Item2, and runs Item1
        /// on the main thread. _selectedEmployees is therefore set before any attendance code reads
        /// it.
        /// </summary>
        void SubscribeMessagingCenterOnSubMenuClick()
        {
            MessagingCenter.Unsubscribe<string,
                Tuple<Action, List<Tuple<Guid, string, bool, string>>>>(this,
                    Shared.Globals.Messages.Message_OnSubMenuClick);
            // Subscribe on submenu click
            MessagingCenter.Subscribe<string,
                Tuple<Action, List<Tuple<Guid, string, bool, string>>>>(this,
                    Shared.Globals.Messages.Message_OnSubMenuClick, async (s, tuple) =>
                    {
                        await Shared.Globals.MyUtils.NavigationPopModalAsync(_navigation);
                        _selectedEmployees = tuple.Item2;
                        Device.BeginInvokeOnMainThread(tuple.Item1);
                    }, null);
        }

        /// <summary>
        /// Sorts entry types into three same-day rule groups, plus a fourth flag for OnCall and
        /// Training. ClockIn and ClockOut go to the check-in/check-out group, start/end pairs and
        /// StartTask/CloseTask to the couple group, and anything unlisted, such as Vacation or
        /// Sickness, to the single group.
        /// </summary>
        void SetAlertType(EntryType entryType)
        {
            _SingleAlert = false;
            _CoupleAlert = false;
            _CheckInCheckOutAlert = false;
            _OnCallTrainingAlert = false;
            switch (entryType)
            {
                case EntryType.ClockIn:
                case EntryType.ClockOut:
                    _CheckInCheckOutAlert = true;
                    break;
                case EntryType.StartTask:
                case EntryType.CloseTask:
                case EntryType.OnCallStart:
                case EntryType.OnCallEnd:
                case EntryType.TripStart:
                case EntryType.TripEnd:
                case EntryType.OfficeWorkStart:
                case EntryType.OfficeWorkEnd:
                case EntryType.BreakStart:
                case EntryType.BreakEnd:
                case EntryType.AbsentStart:
                case EntryType.AbsentEnd:
                    _CoupleAlert = true;
                    break;
                case EntryType.OnCall:
                case EntryType.Training:
                    _OnCallTrainingAlert = true;
                    break;
                default:
                    _SingleAlert = true;
                    break;
            }
        }

        /// <summary>
        /// Single-alert types share one key, so any absence type sent today warns for any other.
        /// Other types build a key from the couple prefix plus the entry type name, plus the POI
        /// Guid when a POI is given. ClockIn for one customer and ClockIn for another therefore get
        /// separate keys.
        /// </summary>
        string GetAttendanceAlertKey(EntryType entryType, Poi poi)
        {
            if (_SingleAlert)
            {
                return Shared.DataModels.DatabaseTables.KeyValuePair.Key_AttendanceSingleAlert;
            }

            if (poi != null)
            {
                return Shared.DataModels.DatabaseTables.KeyValuePair.Key_AttendanceCoupleAlert + entryType + poi.Guid;
            }

            return Shared.DataModels.DatabaseTables.KeyValuePair.Key_AttendanceCoupleAlert + entryType;
        }

        /// <summary>
        /// Returns the stored value for the alert key, which is the date string written by
        /// SaveAttendanceAlertToDB, or null when none is stored.
        /// </summary>
        string LoadAttendanceAlertFromDB(EntryType entryType, Poi poi)
        {
            var key = GetAttendanceAlertKey(entryType, poi);
            var result = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(key));
            return result;
        }

        void SaveAttendanceAlertToDB(EntryType entryType, Poi poi)
        {
            var key = GetAttendanceAlertKey(entryType, poi);
            // Stores today's date in DateTime.Today.ToString() form. IsCancelSendAttendanceNeeded
            // compares against the same format, so the warning only fires on the same calendar
            // day.
            _keyValuePairsRepository.InsertOrReplace(new KeyValuePair
            {
                Key = key, Value = DateTime.Today.ToString()
            });
        }

        /// <summary>
        /// True only when a stored date equals today's and the user declines the confirmation. A
        /// missing key, an older date or a confirmed dialog all return false and let the send go
        /// on.
        /// </summary>
        async Task<bool> IsCancelSendAttendanceNeeded(EntryType entryType, Poi poi, string message)
        {
            var key = LoadAttendanceAlertFromDB(entryType, poi);
            if (key != null)
            {
                if (key == DateTime.Today.ToString())
                {
                    if (!await Shared.Globals.MyUtils.ConfirmAsync(message,
                        Localization.Attention, Localization.OK, Localization.Cancel))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// First applies the same-day absence warning for single-alert types, then enforces the
        /// location rules. Entries that need location are blocked without one. Warn-only entries
        /// ask for confirmation. Everything else goes straight on to the POI checks.
        /// </summary>
        async void OnAttendanceSubMenuClick(EntryType entryType)
        {
            SetAlertType(entryType);
            if (_SingleAlert && Config.CheckPermissions4(
                    Permissions4.WarnWhenSendingSecondAbsenceEntryOnSameDay))
            {
                if (await IsCancelSendAttendanceNeeded(entryType, null,
                    Localization.PleaseNoteThatAbsenceWasReportedForThisDay))
                {
                    return;
                }
            }

            // Clock In and Clock Out need a location whenever any of the three radius settings is
            // positive, even without RequireLocationOnAttendanceEntries.
            var isClockInClockOutPermissionsRequired =
                (entryType == EntryType.ClockIn || entryType == EntryType.ClockOut) &&
                (Config.RequireCustomerSelectionRadius > 0 || Config.ProhibitClockInClockOutRadius > 0 ||
                 Config.ProhibitClockInClockOutWithinRadiusFromHomePoi > 0);
            if (Config.CheckPermissions2(Permissions2.RequireLocationOnAttendanceEntries) ||
                isClockInClockOutPermissionsRequired)
            {
                // A location is counted as available only when geo-location is enabled and the
                // service already has a fix.
                if (_locationService.IsGeoLocationEnabled() && _locationService.HasLocation())
                {
                    CheckForPoiRequirementsAndSendAttendance(entryType);
                }
                else
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        Logger.GetLogger().Information("!!!!!! Don't have location !!!!!!");
                        await Shared.Globals.MyUtils.AlertAsync(Localization.YouCanNotSendTheEntryWithoutLocation,
                            Localization.Attention, Localization.OK);
                    });
                }
            }
            else if (Config.CheckPermissions2(Permissions2.WarnWhenNoLocationOnAttendanceEntries))
            {
                if (_locationService.IsGeoLocationEnabled() && _locationService.HasLocation())
                {
                    CheckForPoiRequirementsAndSendAttendance(entryType);
                }
                else
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        Logger.GetLogger()
                            .Information("!!!!!! Don't have location !!!!!!");
                        if (await Shared.Globals.MyUtils.ConfirmAsync(
                            Localization.WouldYouLikeToSendTheReportWithoutLocationData,
                            Localization.Attention, Localization.Yes, Localization.No))
                        {
                            CheckForPoiRequirementsAndSendAttendance(entryType);
                        }
                    });
                }
            }
            else
            {
                CheckForPoiRequirementsAndSendAttendance(entryType);
            }
        }

        /// <summary>
        /// Applies the couple same-day warning, then one of two paths. Clock In and Clock Out that
        /// require a customer go through customer selection, handled by the message handler below.
        /// All other entries are checked against the prohibition radii before SendAttendance.
        /// </summary>
        async void CheckForPoiRequirementsAndSendAttendance(EntryType entryType)
        {
            if (_CoupleAlert && Config.CheckPermissions4(
                    Permissions4.WarnWhenSendingSecondAttendanceEntryForSameCustomerOnSameDay))
            {
                // This check uses a null POI, so the key does not include a customer. The
                // customer-specific check runs later, inside the handler.
                if (await IsCancelSendAttendanceNeeded(entryType, null,
                    Localization.PleaseNoteThatAttendanceWasReportedForThisDay))
                {
                    return;
                }
            }

            if (
                (entryType == EntryType.ClockIn && Config.CheckPermissions2(Permissions2.RequireCustomerOnPunchIn)) ||
                (entryType == EntryType.ClockOut && Config.CheckPermissions2(Permissions2.RequireCustomerOnPunchOut)))
            {
                // Subscribe to message after customer is selected
                MessagingCenter.Subscribe<string, Poi>(this, Shared.Globals.Messages.Message_AfterCustomerSelected,
                    async (s, customerPoi) =>
                    {
                        MessagingCenter.Unsubscribe<string, Poi>(this,
                            Shared.Globals.Messages.Message_AfterCustomerSelected);
                        var isClockInClockOutPermissionsRequired =
                            (entryType == EntryType.ClockIn || entryType == EntryType.ClockOut) &&
                            (Config.RequireCustomerSelectionRadius > 0 || Config.ProhibitClockInClockOutRadius > 0 ||
                             Config.ProhibitClockInClockOutWithinRadiusFromHomePoi > 0);
                        // Repeats the same-day check with the chosen customer, so the key includes
                        // that customer's Guid.
                        var isCancelSendAttendanceNeeded = Config.CheckPermissions4(
                            Permissions4.WarnWhenSendingSecondAttendanceEntryForSameCustomerOnSameDay)
                            ? await IsCancelSendAttendanceNeeded(entryType, customerPoi,
                                Localization.PleaseNoteThatAttendanceWasReportedForThisDay)
                            : false;
                        if (isCancelSendAttendanceNeeded)
                        {
                            return;
                        }

                        // After any customer choice the stored PoiGuid is cleared. Only Clock In
                        // writes it back, so a later Clock Out can offer the Clock In customer,
                        // and a Clock Out consumes that offer.
                        Application.Current.Properties["PoiGuid"] = null;
                        if (entryType == EntryType.ClockIn)
                        {
                            Application.Current.Properties["PoiGuid"] = customerPoi.Guid;
                        }

                        bool IsHomeInsideRadius = false;
                        var message = "";
                        // The home-radius test runs only when a home radius is configured. Being
                        // inside it blocks the entry with an alert showing that radius.
                        if (Config.ProhibitClockInClockOutWithinRadiusFromHomePoi > 0)
                        {
                            IsHomeInsideRadius = this.IsHomeInsideRadius();
                        }

                        if (IsHomeInsideRadius)
                        {
                            message = string.Format(Localization.YouNeedToBeXKilometersAwayFromHome,
                                Config.ProhibitClockInClockOutWithinRadiusFromHomePoi);
                            Logger.GetLogger()
                                .Information("!!!!!! No POIs in range !!!!!! {Message}", message);
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await Shared.Globals.MyUtils.AlertAsync(message, Localization.Attention,
                                    Localization.OK);
                            });
                        }
                        else if (Config.CheckPermissions2(Permissions2.RequireLocationOnAttendanceEntries) ||
                                 isClockInClockOutPermissionsRequired)
                        {
                            if (_locationService.IsGeoLocationEnabled() &&
                                _locationService.HasLocation())
                            {
                                _selectedPoi = customerPoi;
                                SendAttendance(entryType);
                            }
                            else
                            {
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    Logger.GetLogger().Information("!!!!!! Don't have location !!!!!!");
                                    await Shared.Globals.MyUtils.AlertAsync(
                                        Localization.YouCanNotSendTheEntryWithoutLocation,
                                        Localization.Attention, Localization.OK);
                                });
                            }
                        }
                        else if (
                            Config.CheckPermissions2(
                                Permissions2.WarnWhenNoLocationOnAttendanceEntries))
                        {
                            if (_locationService.IsGeoLocationEnabled() &&
                                _locationService.HasLocation())
                            {
                                _selectedPoi = customerPoi;
                                SendAttendance(entryType);
                            }
                            else
                            {
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    Logger.GetLogger()
                                        .Information("!!!!!! Don't have location !!!!!!");
                                    if (await Shared.Globals.MyUtils.ConfirmAsync(
                                        Localization
                                            .WouldYouLikeToSendTheReportWithoutLocationData,
                                        Localization.Attention, Localization.Yes, Localization.No))
                                    {
                                        _selectedPoi = customerPoi;
                                        SendAttendance(entryType);
                                    }
                                });
                            }
                        }
                        else
                        {
                            _selectedPoi = customerPoi;
                            SendAttendance(entryType);
                        }
                    }, null);

                // For Clock Out, a Guid saved by the previous Clock In is looked up. If that POI
                // still exists and the user confirms it, the selection is reused.
                var savedPoi = default(Poi);
                if (entryType == EntryType.ClockOut &&
                    Application.Current.Properties.ContainsKey("PoiGuid") &&
                    Application.Current.Properties["PoiGuid"] != null)
                {
                    Guid poiGuid = (Guid) Application.Current.Properties["PoiGuid"];
                    savedPoi = _poisService.GetPoi(poiGuid);
                    if (savedPoi != null)
                    {
                        if (!await Shared.Globals.MyUtils.ConfirmAsync(
                            string.Format(Localization.PreviousClockIn, savedPoi.Name),
                            Localization.Attention, Localization.OK, Localization.Cancel))
                        {
                            savedPoi = null;
                        }
                    }
                }

                // A reused POI is fed to the handler above through the same message the search
                // page uses. Otherwise the search page opens.
                if (savedPoi != null)
                {
                    MessagingCenter.Send("", Shared.Globals.Messages.Message_AfterCustomerSelected, savedPoi);
                }
                else
                {
                    // The search is radius-limited when either customer radius is set. The radius
                    // is RequireCustomerSelectionRadius if positive, else
                    // ProhibitClockInClockOutRadius if positive, else the home radius: with 0 and
                    // 500 it is 500. The type mask filters which POI types are offered.
                    await _navigation.PushModalAsyncSingle(
                        new PoiSearchPageX1(
                            Config.ProhibitClockInClockOutRadius > 0 || Config.RequireCustomerSelectionRadius > 0
                                ? true
                                : false,
                            Config.ProhibitClockInClockOutRadiusPoiTypeMask,
                            Config.RequireCustomerSelectionRadius > 0 ? Config.RequireCustomerSelectionRadius :
                            Config.ProhibitClockInClockOutRadius > 0
                                ? Config.ProhibitClockInClockOutRadius
                                : Config.ProhibitClockInClockOutWithinRadiusFromHomePoi, null, false,
                            Config.RequireCustomerSelectionRadius > 0, true));
                }
            }
            else
            {
                // This path applies only to Clock In and Clock Out, and only when a home radius or
                // a POI radius is configured. Other entry types fall through to SendAttendance.
                if (Config.ProhibitClockInClockOutWithinRadiusFromHomePoi > 0 ||
                    Config.ProhibitClockInClockOutRadius > 0)
                {
                    if (entryType == EntryType.ClockIn || entryType == EntryType.ClockOut)
                    {
                        var message = "";
                        List<Poi> pois = _poisService.GetPoisForDisplay(true, true,
                            Config.ProhibitClockInClockOutRadiusPoiTypeMask, null, null);

                        // A null POI list blocks the entry. The alert shows the POI radius if set,
                        // otherwise the home radius.
                        if (pois == null)
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                message = string.Format(Localization.MaximalRadiusIsX,
                                    Config.ProhibitClockInClockOutRadius > 0
                                        ? Config.ProhibitClockInClockOutRadius.ToString()
                                        : Config.ProhibitClockInClockOutWithinRadiusFromHomePoi.ToString());
                                Logger.GetLogger()
                                    .Information("1!!!!! No POIs in range !!!!!! {Message}", message);
                                await Shared.Globals.MyUtils.AlertAsync(message, Localization.Attention,
                                    Localization.OK);
                            });
                            return;
                        }

                        // POIs that do not match the type mask, or that are marked deleted, are
                        // dropped before the distance test.
                        pois.RemoveAll(poi =>
                            (poi.Type & Config.ProhibitClockInClockOutRadiusPoiTypeMask) == 0);
                        pois.RemoveAll(poi => poi.IsDeleted == true);

                        var isTherePoiInsideRadius = false;
                        var IsHomeInsideRadius = false;
                        if (Config.ProhibitClockInClockOutWithinRadiusFromHomePoi > 0)
                        {
                            IsHomeInsideRadius = this.IsHomeInsideRadius();
                        }

                        // The POI distance test is skipped when the user is already inside a home
                        // radius, because that case blocks the entry anyway.
                        if (!IsHomeInsideRadius && Config.ProhibitClockInClockOutRadius > 0)
                        {
                            if (pois.Count == 0)
                            {
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    message = string.Format(Localization.MaximalRadiusIsX,
                                        Config.ProhibitClockInClockOutRadius.ToString());
                                    Logger.GetLogger()
                                        .Information("2!!!!!! No POIs in range !!!!!! {Message}", message);
                                    await Shared.Globals.MyUtils.AlertAsync(message,
                                        Localization.Attention, Localization.OK);
                                });
                            }
                            else if (Config.ProhibitClockInClockOutRadius > 0)
                            {
                                // Each POI's Distance is set to the haversine distance from the
                                // last known location to its Y (latitude) and X (longitude). Any
                                // POI strictly closer than ProhibitClockInClockOutRadius is
                                // enough.
                                pois.ForEach(poi => poi.Distance = Shared.Globals.MyUtils.CalcHaversineDistance(
                                    _locationService.GetLastKnownLocation().Latitude,
                                    _locationService.GetLastKnownLocation().Longitude, poi.Y, poi.X));
                                pois.ForEach(poi =>
                                {
                                    if (poi.Distance < Config.ProhibitClockInClockOutRadius)
                                    {
                                        isTherePoiInsideRadius = true;
                                    }
                                });
                            }
                        }

                        // The entry is blocked when the user is inside a home radius, or when a
                        // POI radius is set and no POI lies within it. The home message takes
                        // precedence. With a POI radius of 500 and the nearest POI at 620, the
                        // entry is refused.
                        if (IsHomeInsideRadius || (!isTherePoiInsideRadius &&
                                                   Config.ProhibitClockInClockOutRadius > 0))
                        {
                            if (IsHomeInsideRadius)
                            {
                                message = string.Format(Localization.YouNeedToBeXKilometersAwayFromHome,
                                    Config.ProhibitClockInClockOutWithinRadiusFromHomePoi);
                                Logger.GetLogger()
                                    .Information("3!!!!!! No POIs in range !!!!!! {Message}", message);
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await Shared.Globals.MyUtils.AlertAsync(message, Localization.Attention,
                                        Localization.OK);
                                });
                            }
                            else
                            {
                                message = string.Format(Localization.MaximalRadiusIsX,
                                    Config.ProhibitClockInClockOutRadius.ToString());
                                Logger.GetLogger()
                                    .Information("4!!!!!! No POIs in range !!!!!! {Message}", message);
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await Shared.Globals.MyUtils.AlertAsync(message, Localization.Attention,
                                        Localization.OK);
                                });
                            }

                            return;
                        }
                    }
                }

                // Reached for non-customer entries that passed the radius checks or had none
                // configured.
                SendAttendance(entryType);
            }
        }

        /// <summary>
        /// True when the last known location is strictly closer than
        /// ProhibitClockInClockOutWithinRadiusFromHomePoi to any home POI. After the first hit, the
        /// remaining iterations return at once. An empty HomePois list gives false.
        /// </summary>
        bool IsHomeInsideRadius()
        {
            var isHomeInsideRadius = false;
            Config.HomePois.ForEach(homePoi =>
            {
                if (isHomeInsideRadius) return;
                if (Shared.Globals.MyUtils.CalcHaversineDistance(_locationService.GetLastKnownLocation().Latitude,
                    _locationService.GetLastKnownLocation().Longitude, homePoi.Y, homePoi.X) <
                    Config.ProhibitClockInClockOutWithinRadiusFromHomePoi)
                {
                    isHomeInsideRadius = true;
                    return;
                }
            });
            return isHomeInsideRadius;
        }

        /// <summary>
        /// When a form exists for the entry type, the first one opens with the selected POI and
        /// employees. Otherwise the entry is queued directly: busy status is updated, additional
        /// info is prompted for if required, and info, POI tokens and employee Guids go into an
        /// outbox item.
        /// </summary>
        async void SendAttendance(EntryType entryType)
        {
            var forms = _formsService.GetForms(entryType,
                Config.CheckPermissions2(Permissions2.ViewUnpublishedForms));
            // The form page receives _selectedPoi and _selectedEmployees but does not clear them
            // here. Only the direct-send path below resets _selectedPoi.
            if (forms != null && forms.Count > 0)
            {
                try
                {
                    Logger.GetLogger()
                        .Information("Num of forms found: {FormsCount}, Form name: {FormsName}", forms.Count,
                            forms[0].Name);
                }
                catch (Exception e)
                {
                }

                // Navigate to form page
                var formFieldsPage = new FormFieldsPageX1(entryType, forms[0], null, _selectedPoi, null, null, null,
                    _selectedEmployees);
                _navigation.PushModalAsyncSingle(formFieldsPage);
            }
            else
            {
                Logger.GetLogger().Information($"No forms found");
                // An entry type listed in FreeBusyStatusRules changes Config.BusyStatus before the
                // send. The icon is refreshed further down only for the user's own entries.
                if (Config.FreeBusyStatusRules.TryGetValue(entryType, out var busyStatus))
                {
                    Config.BusyStatus = busyStatus;
                }

                string requireAdditionalInfo = "";
                // With required additional info, cancelling the prompt yields an empty string and
                // the entry is not sent.
                if (
                    (Config.CheckPermissions2(Permissions2.RequireAdditionalInfoOnPunchIn) &&
                     entryType == EntryType.ClockIn) ||
                    (Config.CheckPermissions2(Permissions2.RequireAdditionalInfoOnPunchOut) &&
                     entryType == EntryType.ClockOut))
                {
                    try
                    {
                        var ret = await AdditionalInfoPromptAsync();
                        if (string.IsNullOrEmpty(ret))
                        {
                            return;
                        }

                        requireAdditionalInfo = ret;
                    }
                    catch (Exception e)
                    {
                    }
                }

                // The selected customer's number becomes part of the additional info when present.
                var poiAdditionalInfo = string.IsNullOrEmpty(_selectedPoi?.CustomerNumber)
                    ? ""
                    : _selectedPoi.CustomerNumber;
                string additionalInfo = BuildAdditionalInfoToSend(poiAdditionalInfo, requireAdditionalInfo);
                // Only Clock In and Clock Out keep the selected POI, both for the display tokens
                // and for the per-customer alert key. _selectedPoi is cleared for every entry
                // type.
                var savedPoiFromPoiList = _CheckInCheckOutAlert ? _selectedPoi : null;
                _selectedPoi = null;

                string employeeGuidsSerializedToSend = "";
                if (_selectedEmployees != null)
                {
                    var selectedEmployeesGuidList = new List<string>();
                    foreach (Tuple<Guid, string, bool, string> tuple in _selectedEmployees)
                    {
                        selectedEmployeesGuidList.Add(tuple.Item1.ToString());
                    }

                    // Employee Guids are comma-joined inside an EmployeeGuids element, for example
                    // two employees give "<EmployeeGuids>g1,g2</EmployeeGuids>". This is appended
                    // after any AdditionalInfo element in the same field.
                    employeeGuidsSerializedToSend = "<EmployeeGuids>" +
                                                    string.Join(",", selectedEmployeesGuidList.ToArray()) +
                                                    "</EmployeeGuids>";
                }

                // The three display strings are built from the
                // AttendanceSentEntryDisplayCustomization templates, indexes 0 to 2, with the kept
                // POI and entry type as token sources.
                var outboxItem = new OutboxItem(
                    Shared.Globals.MyUtils.GetCurrentDateTime(), entryType,
                    Shared.Globals.MyUtils.GetStringAccordingToToken(
                        Config.AttendanceSentEntryDisplayCustomization[0], null,
                        savedPoiFromPoiList, entryType),
                    Shared.Globals.MyUtils.GetStringAccordingToToken(
                        Config.AttendanceSentEntryDisplayCustomization[1], null,
                        savedPoiFromPoiList, entryType),
                    Shared.Globals.MyUtils.GetStringAccordingToToken(
                        Config.AttendanceSentEntryDisplayCustomization[2], null,
                        savedPoiFromPoiList, entryType),
                    additionalInfo + employeeGuidsSerializedToSend, "",
                    "",
                    "", null,
                    OutboxItemStatus.ReadyToSend, 0, 0);
                _outboxService.Insert(ref outboxItem);
                // Only the user's own entries update LastAttendanceEntry, persist it as its
                // integer value, refresh the busy icon and record today's same-day alert key.
                if (_selectedEmployees == null)
                {
                    Config.LastAttendanceEntry = entryType;
                    _keyValuePairsRepository.InsertOrReplace(new KeyValuePair
                    {
                        Key = Shared.DataModels.DatabaseTables.KeyValuePair.Key_LastAttendanceEntry,
                        Value = ((int) Config.LastAttendanceEntry).ToString()
                    });
                    SetBusyStatusImageSource();
                    SaveAttendanceAlertToDB(entryType, savedPoiFromPoiList);
                    savedPoiFromPoiList = null;
                }

                Shared.Globals.MyUtils.Toast(Config.IsOfflineMode ? Localization.EntryWillBeSentLater : Localization.EntryWillBeSentSoon);
            }
        }

        /// <summary>
        /// Keeps asking until the user enters non-empty text or cancels. An empty OK shows an alert
        /// and recurses. Cancel returns the empty string, which SendAttendance reads as "do not
        /// send".
        /// </summary>
        async Task<string> AdditionalInfoPromptAsync()
        {
            string result = string.Empty;
            var promptResult = await Shared.Globals.MyUtils.PromptAsync(Localization.PleaseTypeAdditionalInformation,
                null, Localization.OK, Localization.Cancel, "");
            if (promptResult.Ok)
            {
                if (string.IsNullOrEmpty(promptResult.Text))
                {
                    await Shared.Globals.MyUtils.AlertAsync(Localization.AdditionalInformationIsRequired,
                        Localization.Attention, Localization.OK);
                    result = await AdditionalInfoPromptAsync();
                }
                else
                {
                    result = promptResult.Text;
                }
            }

            return result;
        }

        /// <summary>
        /// Joins the customer number and the typed text with ", ", or uses whichever one is
        /// present. The result is XML-escaped inside an AdditionalInfo element: "C12" and "late
        /// &amp; tired" give "&lt;AdditionalInfo&gt;C12, late &amp;amp;
        /// tired&lt;/AdditionalInfo&gt;". Empty input gives "".
        /// </summary>
        string BuildAdditionalInfoToSend(string poiAdditionalInfo, string requireAdditionalInfo)
        {
            var additionalInfo = "";
            if (!string.IsNullOrEmpty(poiAdditionalInfo) && !string.IsNullOrEmpty(requireAdditionalInfo))
            {
                additionalInfo = poiAdditionalInfo + ", " + requireAdditionalInfo;
            }
            else if (!string.IsNullOrEmpty(poiAdditionalInfo))
            {
                additionalInfo = poiAdditionalInfo;
            }
            else if (!string.IsNullOrEmpty(requireAdditionalInfo))
            {
                additionalInfo = requireAdditionalInfo;
            }

            if (!string.IsNullOrEmpty(additionalInfo))
            {
                return "<AdditionalInfo>" + System.Security.SecurityElement.Escape(additionalInfo) + "</AdditionalInfo>";
            }

            return "";
        }

        public void SendMobileAppOn()
        {
            // The device information XML carries Config.Version with "NG" appended, a fixed
            // extension version of 0, and manufacturer, device and release separated by spaces.
            string data =
                "<DeviceInformation><OtVersion>" + Config.Version +
                "NG</OtVersion><OtExtensionVersion>0</OtExtensionVersion><DeviceInfo>" + Config.Manufacturer + " " +
                Config.Device + " " + Config.Release + "</DeviceInfo></DeviceInformation>";
            var outboxItem = new OutboxItem(
                Shared.Globals.MyUtils.GetCurrentDateTime(),
                EntryType.TurnMobileAppOn,
                string.Empty, string.Empty, string.Empty, data, string.Empty, string.Empty, string.Empty, null,
                OutboxItemStatus.ReadyToSend, 0, 0);
            _outboxService.Insert(ref outboxItem);
        }

        /// <summary>
        /// Sending runs on a thread-pool task, so the caller does not wait for the outbox flush.
        /// </summary>
        public void SendOutboxItems()
        {
            if (_outboxService == null) return;

            Task.Run(() =>
            {
                _outboxService.SendAllOutboxItemsToServer();
            });
        }

        /// <summary>
        /// Marks the TurnMobileAppOff item saved by the previous run as ReadyToSend. An empty ID,
        /// or an item no longer in the outbox, leaves everything unchanged.
        /// </summary>
        public void SendMobileAppOff()
        {
            if (Config.turnMobileAppOffOutboxItemID == Guid.Empty)
            {
                return;
            }

            var outboxItem = _outboxService.GetWithoutChildren(Config.turnMobileAppOffOutboxItemID);
            if (outboxItem != null)
            {
                outboxItem.Status = OutboxItemStatus.ReadyToSend;
                _outboxService.Update(ref outboxItem, false);
            }
        }
    }
}
