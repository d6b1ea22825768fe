/*
 * Sets up the application: the constructor fills the global Config from device values, builds the
 * Autofac container that every service and repository is resolved from, starts App Center and
 * opens the main menu. Four services are kept in static fields, so the static entry points below
 * can be called from outside any page instance. Those entry points include the transaction
 * refresh, scanner results, location requests and notifications. Most of them work only after the
 * constructor has run, because they use those static fields or the container it builds. UI-facing
 * results go through MessagingCenter on the main thread, so subscribers can update pages directly.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Services;
using EldaVio.Services.Database;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Services.Network;
using Plugin.DownloadManager;
using Plugin.DownloadManager.Abstractions;
using Syncfusion.Licensing;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DbTables = EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application {

        /// <summary>
        /// Static services are assigned only in the constructor and stay null until an App has been
        /// created. OnResume and IfAppIsStillRunningOnBackgroundShowNotification check for null;
        /// RefreshTransactionListAsync and SendLocationAsync do not, so those two need the
        /// constructor to have run.
        /// </summary>
        private static ITransactionsService _transactionsService;
        private static ILocationService _locationService;
        private static IOutboxService _outboxService;
        private static INetworkConnectionWrapperService _networkConnectionWrapperService;

        /// <summary>
        /// The device values are passed in by the caller. The two flags are handed unchanged to
        /// MainMenuPage, which decides whether to refresh transactions or open the chat on start.
        /// </summary>
        public App(string culture, string uniqueID, string version, string manufacturer, string device, string release, double screenWidth, double screenHeight, bool requiredRefreshTransactions = false, bool requiredOpenChat = false) {
            SyncfusionLicenseProvider.RegisterLicense("<syncfusion-license-key>");
            InitializeComponent();

            Config.ScreenSize = new Size(screenWidth, screenHeight);
            Config.Version = version;
            Config.Manufacturer = manufacturer;
            Config.Device = device;
            Config.Release = release;
            Config.UniqueID = uniqueID;
            Config.Culture = culture;
            // Right-to-left is on for the listed Hebrew culture codes, or for any culture
            // beginning with "ar" in any case. For example, "ar-EG" lowercases to "ar-eg" and
            // matches. The culture must not be null: if none of the equality checks match, ToLower
            // is called on it and would throw.
            Config.IsRTL = culture == "iw" || culture == "he" || culture == "he_IL" || culture == "en-IL" || culture == "he_US" || culture.ToLower().StartsWith("ar");

            // Strings and Config are set before the container is built, and the container is built
            // before anything is resolved. Resolve on the next lines would fail if
            // RegisterServicesAndRepositories had not already assigned IOCContainer.Container.
            Strings.Initialize();
            RegisterServicesAndRepositories();

            // Each Resolve returns the container's single shared instance, so these fields hold
            // the same objects that pages get from the container.
            _locationService = IOCContainer.Container.Resolve<ILocationService>();
            _transactionsService = IOCContainer.Container.Resolve<ITransactionsService>();
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();

            InitMobileCenter();

            // The main page is created last, after Config, the container and App Center are ready.
            // Its constructor can then use them.
            MainPage = new NavigationPage(new MainMenuPage(requiredRefreshTransactions, requiredOpenChat)) {
                BarBackgroundColor = StyleKit.Colors.PrimaryDark,
                BarTextColor = StyleKit.Colors.PageHeaderText
            };
        }

        /// <summary>
        /// Starts App Center with verbose logging, analytics and crash reporting, using one secret
        /// string for both platforms.
        /// </summary>
        private void InitMobileCenter() {
            AppCenter.LogLevel = LogLevel.Verbose;
            AppCenter.Start("android=<android-app-secret>;ios=<ios-app-secret>", typeof(Analytics), typeof(Crashes));

            Crashes.SentErrorReport += (sender, args) => { };
            Crashes.FailedToSendErrorReport += (sender, args) => { };
            Crashes.SendingErrorReport += (sender, args) => { };
        }

        /// <summary>
        /// Registers every service and repository as SingleInstance, so the container creates one
        /// shared instance of each type. Services that depend on repositories get those same shared
        /// repository objects through constructor injection. The built container replaces
        /// IOCContainer.Container globally.
        /// </summary>
        private static void RegisterServicesAndRepositories() {
            var builder = new ContainerBuilder();

            builder.RegisterType<ConfigService>().As<IConfigService>().SingleInstance();
            builder.RegisterType<ChatService>().As<IChatService>().SingleInstance();
            builder.RegisterType<FilesService>().As<IFilesService>().SingleInstance();
            builder.RegisterType<FormsService>().As<IFormsService>().SingleInstance();
            builder.RegisterType<ProvidersService>().As<IProvidersService>().SingleInstance();
            builder.RegisterType<ServerProtocolService>().As<IServerProtocolService>().SingleInstance();
            builder.RegisterType<TasksService>().As<ITasksService>().SingleInstance();
            builder.RegisterType<TransactionsService>().As<ITransactionsService>().SingleInstance();
            builder.RegisterType<NetworkConnectionWrapperService>().As<INetworkConnectionWrapperService>().SingleInstance();
            builder.RegisterType<NetworkConnectionService>().As<INetworkConnectionService>().SingleInstance();
            builder.RegisterType<MessageBuilderService>().As<IMessageBuilderService>().SingleInstance();
            builder.RegisterType<PoisService>().As<IPoisService>().SingleInstance();
            builder.RegisterType<RouteOptimizationService>().As<IRouteOptimizationService>().SingleInstance();
            builder.RegisterType<EmployeesService>().As<IEmployeesService>().SingleInstance();
            builder.RegisterType<FormDataTableRowsService>().As<IFormDataTableRowsService>().SingleInstance();
            builder.RegisterType<OutboxService>().As<IOutboxService>().SingleInstance();
            builder.RegisterType<CatalogItemsService>().As<ICatalogItemsService>().SingleInstance();
            builder.RegisterType<BidsService>().As<IBidsService>().SingleInstance();
            builder.RegisterType<WorkOrdersService>().As<IWorkOrdersService>().SingleInstance();
            builder.RegisterType<WorkOrderTypesService>().As<IWorkOrderTypesService>().SingleInstance();
            builder.RegisterType<ActiveDevicesService>().As<IActiveDevicesService>().SingleInstance();
            builder.RegisterType<AttendanceReportService>().As<IAttendanceReportService>().SingleInstance();
            builder.RegisterType<TaskItemsService>().As<ITaskItemsService>().SingleInstance();
            builder.RegisterType<TaskWorkflowsService>().As<ITaskWorkflowsService>().SingleInstance();
            builder.RegisterType<IconSetService>().As<IIconSetService>().SingleInstance();
            builder.RegisterType<CustomerVisitsService>().As<ICustomerVisitsService>().SingleInstance();
            builder.RegisterType<CallService>().As<ICallService>().SingleInstance();
            builder.RegisterType<SmsTemplatesService>().As<ISmsTemplatesService>().SingleInstance();
            builder.RegisterType<PoiContactsService>().As<IPoiContactsService>().SingleInstance();
            builder.RegisterType<TicketsService>().As<ITicketsService>().SingleInstance();
            builder.RegisterType<LocationService>().As<ILocationService>().SingleInstance();

            builder.RegisterType<FilesRepository>().As<IFilesRepository>().SingleInstance();
            builder.RegisterType<FormFieldsRepository>().As<IFormFieldsRepository>().SingleInstance();
            builder.RegisterType<FormLinksRepository>().As<IFormLinksRepository>().SingleInstance();
            builder.RegisterType<CatalogItemActionRepository>().As<ICatalogItemActionRepository>().SingleInstance();
            builder.RegisterType<TaskCatalogItemActionRepository>().As<ITaskCatalogItemActionRepository>().SingleInstance();
            builder.RegisterType<FormsRepository>().As<IFormsRepository>().SingleInstance();
            builder.RegisterType<OutboxRepository>().As<IOutboxRepository>().SingleInstance();
            builder.RegisterType<TasksRepository>().As<ITasksRepository>().SingleInstance();
            builder.RegisterType<TaskTypeCategoriesRepository>().As<ITaskTypeCategoriesRepository>().SingleInstance();
            builder.RegisterType<TaskTypesRepository>().As<ITaskTypesRepository>().SingleInstance();
            builder.RegisterType<KeyValuePairsRepository>().As<IKeyValuePairsRepository>().SingleInstance();
            builder.RegisterType<PoiLayersRepository>().As<IPoiLayersRepository>().SingleInstance();
            builder.RegisterType<PoisRepository>().As<IPoisRepository>().SingleInstance();
            builder.RegisterType<PoisPrivateRepository>().As<IPoisPrivateRepository>().SingleInstance();
            builder.RegisterType<FormDataTableRowsRepository>().As<IFormDataTableRowsRepository>().SingleInstance();
            builder.RegisterType<CatalogCategoriesRepository>().As<ICatalogCategoriesRepository>().SingleInstance();
            builder.RegisterType<CatalogItemsRepository>().As<ICatalogItemsRepository>().SingleInstance();
            builder.RegisterType<WorkOrdersRepository>().As<IWorkOrdersRepository>().SingleInstance();
            builder.RegisterType<WorkOrderTypesRepository>().As<IWorkOrderTypesRepository>().SingleInstance();
            builder.RegisterType<BidsRepository>().As<IBidsRepository>().SingleInstance();
            builder.RegisterType<CatalogItemsPrivateRepository>().As<ICatalogItemsPrivateRepository>().SingleInstance();
            builder.RegisterType<SerialNumbersRepository>().As<ISerialNumbersRepository>().SingleInstance();
            builder.RegisterType<FormCategoriesRepository>().As<IFormCategoriesRepository>().SingleInstance();
            builder.RegisterType<TaskItemsRepository>().As<ITaskItemsRepository>().SingleInstance();
            builder.RegisterType<TaskWorkflowRepository>().As<ITaskWorkflowRepository>().SingleInstance();
            builder.RegisterType<TaskWorkflowTaskTypeRepository>().As<ITaskWorkflowTaskTypeRepository>().SingleInstance();
            builder.RegisterType<TaskWorkflowStepRepository>().As<ITaskWorkflowStepRepository>().SingleInstance();
            builder.RegisterType<IconSetRepository>().As<IIconSetRepository>().SingleInstance();
            builder.RegisterType<IconsRepository>().As<IIconsRepository>().SingleInstance();
            builder.RegisterType<TaskFileRepository>().As<ITaskFileRepository>().SingleInstance();
            builder.RegisterType<PoiFileRepository>().As<IPoiFileRepository>().SingleInstance();
            builder.RegisterType<SmsTemplatesRepository>().As<ISmsTemplatesRepository>().SingleInstance();
            builder.RegisterType<PoiContactsRepository>().As<IPoiContactsRepository>().SingleInstance();
            builder.RegisterType<TicketsRepository>().As<ITicketsRepository>().SingleInstance();
            builder.RegisterType<TicketRelationsRepository>().As<ITicketRelationsRepository>().SingleInstance();
            builder.RegisterType<TicketAdditionalCustomersRepository>().As<ITicketAdditionalCustomersRepository>().SingleInstance();

            // The download manager is not constructed by the container; the plugin's existing
            // CrossDownloadManager.Current object is registered as the instance returned for
            // IDownloadManager.
            builder.RegisterInstance<IDownloadManager>(CrossDownloadManager.Current).As<IDownloadManager>().SingleInstance();

            IOCContainer.Container = builder.Build();
        }

        /// <summary>
        /// Downloads transactions first, then reads the Config change flags. Each set flag queues a
        /// toast and a MessagingCenter message on the main thread so open lists can reload. The
        /// sent-entries change sends its message without a toast. Message_AfterTransactions is
        /// queued last and is sent whether or not anything changed.
        /// </summary>
        public static async Task RefreshTransactionListAsync() {
            await _transactionsService.GetTransactionsAsync();

            if (Config.IsTaskListChangedInTransactions) {
                Device.BeginInvokeOnMainThread(() => {
                    MyUtils.Toast(Strings.TasksListHasBeenUpdated, null);
                    MessagingCenter.Send<string>("APP", Messages.Message_TaskListChangedInTransactions);
                });
            }

            if (Config.IsFormListChangedInTransactions) {
                Device.BeginInvokeOnMainThread(() => {
                    MyUtils.Toast(Strings.FormsListHasBeenUpdated, null);
                    MessagingCenter.Send<string>("", Messages.Message_FormListChangedInTransactions);
                });
            }

            if (Config.IsBidListChangedInTransactions) {
                Device.BeginInvokeOnMainThread(() => {
                    MyUtils.Toast(Strings.BidsListHasChanged, null);
                    MessagingCenter.Send<string>("", Messages.Message_BidListChangedInTransactions);
                });
            }

            if (Config.IsSentEntriesListChangedInTransactions) {
                Device.BeginInvokeOnMainThread(() => {
                    MessagingCenter.Send<string>("", Messages.Message_SentEntriesListChangedInTransactions);
                });
            }

            Device.BeginInvokeOnMainThread(() => {
                MessagingCenter.Send<string>("", Messages.Message_AfterTransactions);
            });
        }

        /// <summary>
        /// Scanner callbacks can arrive off the UI thread, so the result is posted to the main
        /// thread before being broadcast with the scanned text as the message argument.
        /// </summary>
        public static void OnScannerResult(string scannedData) {
            Device.BeginInvokeOnMainThread(() => {
                MessagingCenter.Send<string, string>("", Messages.Message_ScannerResult, scannedData);
            });
        }

        /// <summary>
        /// Shows the notification only while the outbox service reports it is running. Before the
        /// constructor has run the field is null and nothing is shown.
        /// </summary>
        public static void IfAppIsStillRunningOnBackgroundShowNotification() {
            if (_outboxService != null && _outboxService.IsRunning()) {
                MyUtils.ShowNotification("EldaVio is still running please leave the app open", false);
            }
        }

        public static void ShowTextChatRequestNotification() {
            MyUtils.ShowChatRequestNotification(Strings.PushMessage_TextChatRequest, false);
        }

        /// <summary>
        /// Opens the chat for the given task, or with no task when none is passed; the other three
        /// arguments are always null here.
        /// </summary>
        public static void OpenChat(DbTables.Task task = null) {
            MyUtils.OpenChat(task, null, null, null);
        }

        /// <summary>
        /// Clears TaskRouteJobGuid and downloads the transactions, so the new task order arrives
        /// even when the progress dialog was hidden. The caller shows the notification.
        /// </summary>
        public static void ShowTaskRouteCompleteNotificationAndRefreshTransactionsAsync() {
            // Empties the stored route job id before refreshing.
            Config.TaskRouteJobGuid = "";
            // The refresh is started without awaiting it, so this method returns at once while the
            // download continues in the background.
            _ = RefreshTransactionListAsync();
        }

        /// <summary>
        /// In the foreground the entry is sent as LocationRequest; otherwise it is sent as
        /// Location.
        /// </summary>
        public static async Task SendLocationAsync() {
            EntryType entryType = Config.AppState == AppState.Foreground ? EntryType.LocationRequest : EntryType.Location;

            // When no fresh fix can be obtained, the location service's last known location is
            // used instead. If both are null, nothing is sent and only a log line is written.
            Shared.DataModels.Location location = await MyUtils.GetLocationAsync();
            if (location == null) {
                location = _locationService.GetLastKnownLocation();
            }

            if (location != null) {
                Logger.GetLogger().Information("Will try to send location by server request {Latitude} {Longitude}", location.Latitude, location.Longitude);
                long currentDateTime = MyUtils.GetCurrentDateTimeLong(true, false);
                // Sends the chosen entry type, the location and the current time as a long, with
                // an empty string and null for the last two arguments.
                await _networkConnectionWrapperService.SendMessageToServerAsync(entryType, location, currentDateTime, "", null);
            } else {
                Logger.GetLogger().Information("Couldn't get location by server request");
            }
        }

        public static void WriteToPushNotificationToLog(string notification) {
            Logger.GetLogger().Information("Push Notification: {Notification}", notification);
        }

        /// <summary>
        /// Builds a separate container that holds only KeyValuePairsRepository and assigns it to
        /// IOCContainer.Container, then resolves the repository from it. The provider's name, SMS
        /// number, both URLs and logo are written with InsertOrReplace, together with the
        /// invitation number, one row per fixed key.
        /// </summary>
        public static void SaveProviderToDB(Shared.DataModels.Provider provider, string invitationNumber) {
            var builder = new ContainerBuilder();
            builder.RegisterType<KeyValuePairsRepository>().As<IKeyValuePairsRepository>();
            IOCContainer.Container = builder.Build();

            IKeyValuePairsRepository keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
            keyValuePairsRepository.InsertOrReplace(new DbTables.KeyValuePair { Key = DbTables.KeyValuePair.Key_ProviderName, Value = provider.Name });
            keyValuePairsRepository.InsertOrReplace(new DbTables.KeyValuePair { Key = DbTables.KeyValuePair.Key_ProviderSendSMSNumber, Value = provider.SendSMSNumber });
            keyValuePairsRepository.InsertOrReplace(new DbTables.KeyValuePair { Key = DbTables.KeyValuePair.Key_ProviderURL, Value = provider.URL });
            keyValuePairsRepository.InsertOrReplace(new DbTables.KeyValuePair { Key = DbTables.KeyValuePair.Key_ProviderURL2, Value = provider.URL2 });
            keyValuePairsRepository.InsertOrReplace(new DbTables.KeyValuePair { Key = DbTables.KeyValuePair.Key_ProviderLogo, Value = provider.LogoImage });
            keyValuePairsRepository.InsertOrReplace(new DbTables.KeyValuePair { Key = DbTables.KeyValuePair.Key_InvitationNumber, Value = invitationNumber });
        }

        protected override void OnResume() {
            base.OnResume();

            // Location listening restarts only if the service exists, is not already listening and
            // GPSDelay is non-zero. GPSDelay is treated as seconds and converted to milliseconds,
            // so 30 becomes 30000.
            if (_locationService != null && !_locationService.IsListening && Config.GPSDelay != 0) {
                Logger.GetLogger().Debug("StartListening Location Service from OnResume of app");
                _locationService.StartListening((uint)(Config.GPSDelay * 1000), 0d, true);
            }

            if (_outboxService != null) {
                // Pending outbox items are sent on a thread-pool task, so resuming does not wait
                // for network traffic. The returned task is not awaited.
                Task.Run(() => _outboxService.SendAllOutboxItemsToServer(false));
            }
        }
    }
}
