/*
 * Loads the app's user-interface texts into public static string fields that callers can read
 * directly, together with the numeric LCID of the culture in use. Initialize first asks the
 * ILocalize service from Xamarin.Forms DependencyService for the current culture. If that fails,
 * it uses CultureInfo.DefaultThreadCurrentCulture instead, and it stores the result on the shared
 * LocalizationResources.Culture. It then derives LCID from that culture, logs it, and copies
 * LocalizationResources properties into the matching fields. The static constructor calls
 * Initialize before the class is first used, and callers can call Initialize again to rebuild the
 * texts.
 */
using EldaVio.Core.AppResources;

namespace EldaVio.Globals
{
    /// <summary>
    /// Because the class is static, there is one copy of each field per application domain, shared
    /// by every caller; nothing here is per page or per thread. The fields are plain public statics
    /// without readonly, so any code can assign one. Such an assignment lasts only until the next
    /// Initialize call writes the resource text back over it. Reading any member, including LCID,
    /// first runs the static constructor below.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Holds the numeric identifier of the culture Initialize settled on, written in the same
        /// call as the strings. Any read first triggers the static constructor, so callers never
        /// observe the field's default of 0 from before the first Initialize. After that call the
        /// value is the culture's own LCID, or the 0x409 fallback explained where it is assigned.
        /// </summary>
        public static int LCID;

        /// <summary>
        /// These fields are filled in Initialize from LocalizationResources properties and hold the
        /// value read during the last call, not a link to the property. Setting
        /// LocalizationResources.Culture somewhere else therefore changes nothing here until
        /// Initialize runs again. Two reads of a field return the same text even if the resource
        /// culture changed in between. A few fields read a property with a different name; those
        /// cases are noted at their assignments.
        /// </summary>
        public static string Confirmed;
        public static string InProgress;
        public static string Suspended;
        public static string New;
        public static string Closed;
        public static string Canceled;
        public static string EnRoute;
        public static string NotDone;
        public static string SavedForms;
        public static string ThereAreNoSavedForms;
        public static string Attention;
        public static string OK;
        public static string Forms;
        public static string Edit;
        public static string Delete;
        public static string Cancel;
        public static string PicturesTaken;
        public static string RowsFilled;
        public static string ItemsFilled;
        public static string ItemsScanned;
        public static string WouldYouLikeToSaveTheForm;
        public static string Yes;
        public static string No;
        public static string PressToCaptureSignature;
        public static string SelectValue;
        public static string FieldIsRequired;
        public static string FieldLengthBetween;
        public static string FieldLengthMoreThan;
        public static string FieldLengthLessThan;
        public static string FieldValueBetween;
        public static string FieldValueGreaterThan;
        public static string FieldValueLowerThan;
        public static string FieldValueNotValid;
        public static string DateBetween;
        public static string DateGreaterThan;
        public static string DateLowerThan;
        public static string PicturesNumBetween;
        public static string PicturesNumMoreThan;
        public static string PicturesNumLessThan;
        public static string TableFilledRecordsNumBetween;
        /// <summary>
        /// Spelled with a doubled s, and Initialize reads a resource property with the same doubled
        /// spelling, so field and resource key are tied by that exact name. Renaming only one of
        /// them makes the assignment fail to compile.
        /// </summary>
        public static string TableFilledRecordssNumMoreThan;
        public static string TableFilledRecordsNumLessThan;
        public static string ReassignTaskQuestion;
        public static string Details;
        public static string YouCanNotSendTheEntryWithoutLocation;
        public static string WouldYouLikeToSendTheReportWithoutLocationData;
        public static string ThereAreNoFormsToFill;
        public static string YouHaveToSelectCustomerBeforeYouFillTheForm;
        public static string AreYouSureYouWantToDeleteThisSignature;
        public static string AreYouSureYouWantToDeleteThisPicture;
        public static string SureWantUploadToExternalStorage;
        public static string SureWantToReplacePicturesWithEditedPictures;
        public static string DeleteSignature;
        public static string DeletePicture;
        public static string GPSInfo;
        public static string SendLocation;
        public static string Attendance;
        public static string Tasks;
        public static string TasksOthers;
        public static string Location;
        public static string Settings;
        public static string Loading;
        public static string ShowOnMap;
        public static string NoCurrentLocation;
        public static string PreviousClockIn;
        public static string ClockIn;
        public static string ClockOut;
        public static string Vacation;
        public static string MilitaryReserve;
        public static string Sickness;
        public static string OnCall;
        public static string OnCallStart;
        public static string OnCallEnd;
        public static string TripStart;
        public static string TripEnd;
        public static string AmountSold;
        public static string Training;
        /// <summary>
        /// Begins with a lower-case letter, as does chatOpenerText on the next line, and both read
        /// resource properties of identical casing. C# names are case-sensitive, so references must
        /// keep this casing; a field named ChatOpenerText would be a different member.
        /// </summary>
        public static string chatNotificationDralevoOpenerText;
        public static string chatOpenerText;
        public static string ChildSickness;
        public static string FloatingHoliday;
        public static string UnusualEvent;
        public static string ErrorOccurred;
        public static string LastLocation;
        public static string StepXOfY;
        public static string Hide;
        public static string SentEntries;
        public static string FullDataSyncWarning1;
        public static string FullDataSyncWarning2;
        public static string DeviceNotRecognizedOnServer;
        public static string EnterInvitationNumber;
        public static string TaskNumber;
        public static string Description;
        public static string TaskType;
        public static string CustomerName;
        public static string EmployeeName;
        public static string StartDate;
        public static string DueDate;
        public static string Address;
        public static string Phone1;
        public static string Phone2;
        public static string ContactName;
        public static string Notes;
        public static string General;
        public static string All;
        public static string Today;
        public static string Yesterday;
        public static string Tomorrow;
        public static string ThisWeek;
        public static string FilterByDate;
        public static string Confirm;
        public static string TaskLoading;
        public static string TaskUnloading;
        public static string Start;
        public static string Suspend;
        public static string Close;
        public static string SuspendAndClose;
        public static string Info;
        public static string Map;
        public static string Navigate;
        public static string FormFill;
        public static string Reassign;
        public static string Refresh;
        public static string Ungroup;
        public static string GroupBy;
        public static string GroupByLavel;
        public static string GroupByLevel1;
        public static string GroupByLevel2;
        public static string Reorder;
        public static string RouteOptimization;
        public static string Menu;
        public static string Send;
        public static string Signature;
        public static string TakePicture;
        public static string Images;
        public static string DeleteImage;
        public static string PictureNumOfTotal;
        public static string MainMenu;
        public static string PoiSearch;
        public static string Search;
        public static string GlobalSearch;
        public static string ListIsEmpty;
        public static string PrivateSearch;
        public static string POIs;
        public static string AreYouSureYouWantToConnectToProvider;
        public static string Providers;
        public static string SelectPOI;
        public static string Departure;
        public static string CurrentLocation;
        public static string POI;
        public static string Arrival;
        public static string None;
        public static string StartTime;
        public static string Privacy;
        public static string WarningBeforeSendingTask;
        public static string WarningBeforeSendingForm;
        public static string PartialDataSync;
        public static string FullDataSync;
        /// <summary>
        /// Inside this class the simple names Task and, further down, Type refer to these string
        /// fields, because member names hide type names during lookup. Code added to Strings that
        /// needs System.Threading.Tasks.Task or System.Type must use the qualified name. Outside
        /// the class, Strings.Task and the Task type do not clash.
        /// </summary>
        public static string Task;
        /// <summary>
        /// Done and Done2, declared much further down, are separate fields filled from separate
        /// properties named Done and Done2, so each can carry its own wording. Nothing in this
        /// class ties the two together.
        /// </summary>
        public static string Done;
        public static string Minimum3Characters;
        public static string Save;
        public static string Clear;
        public static string SignHere;
        public static string SelectEmployee;
        public static string Categories;
        public static string Items;
        public static string SelectItem;
        public static string EmailAddressIsNotValid;
        public static string Employees;
        public static string HouseNum;
        public static string City;
        public static string Fax;
        public static string CustomerNumber;
        public static string Email;
        public static string Street;
        public static string Satellite;
        public static string Hybrid;
        public static string CustomerInfo;
        public static string PoiInfo;
        public static string TaskInfo;
        public static string TaskItem;
        public static string TaskItems;
        public static string Select;
        public static string NoTaskTypes;
        public static string EnterTextHere;
        public static string DurationHours;
        public static string AddTask;
        public static string ScanBarcode;
        public static string TasksListHasBeenUpdated;
        public static string FormsListHasBeenUpdated;
        public static string Decline;
        public static string Draft;
        public static string WorkOrder;
        public static string TasksListGroupByWorkOrder;
        public static string WorkOrderNumber;
        public static string Bids;
        public static string Accept;
        public static string BidInfo;
        public static string BidsListHasChanged;
        public static string ExpirationDate;
        public static string Expired;
        public static string Open;
        public static string OnlyValidInTask;
        public static string Others;
        public static string Pending;
        public static string Reject;
        public static string Rejected;
        public static string Status;
        public static string Type;
        public static string Welcome;
        public static string Won;
        /// <summary>
        /// Data1 to Data40 are forty numbered fields, each filled from the property with the same
        /// number, so Data17 comes from Data17 and so on. They are independent of the lone Data
        /// field declared later, which reads the property Data. Adding Data41 would take a field
        /// here, an assignment in Initialize and a resource key of that name, or the assignment
        /// will not compile.
        /// </summary>
        public static string Data1;
        public static string Data2;
        public static string Data3;
        public static string Data4;
        public static string Data5;
        public static string Data6;
        public static string Data7;
        public static string Data8;
        public static string Data9;
        public static string Data10;
        public static string Data11;
        public static string Data12;
        public static string Data13;
        public static string Data14;
        public static string Data15;
        public static string Data16;
        public static string Data17;
        public static string Data18;
        public static string Data19;
        public static string Data20;
        public static string Data21;
        public static string Data22;
        public static string Data23;
        public static string Data24;
        public static string Data25;
        public static string Data26;
        public static string Data27;
        public static string Data28;
        public static string Data29;
        public static string Data30;
        public static string Data31;
        public static string Data32;
        public static string Data33;
        public static string Data34;
        public static string Data35;
        public static string Data36;
        public static string Data37;
        public static string Data38;
        public static string Data39;
        public static string Data40;
        public static string NoBidsToDisplay;
        public static string SelectDistributionCenter;
        public static string AreYouSureYouWantToDeleteAllSentForms;
        public static string AreYouSureYouWantToDeleteThisRecord;
        public static string AreYouSureYouWantToSendTheReport;
        public static string Emergency;
        public static string WorkOrderInfo;
        public static string Arrived;
        public static string AcquireLocation;
        public static string Accuracy;
        public static string NoGPSLocation;
        public static string CustomerNumIsEmpty;
        public static string OfficeWorkStart;
        public static string OfficeWorkEnd;
        public static string BreakStart;
        public static string BreakEnd;
        public static string LastReport;
        public static string AbsentStart;
        public static string AbsentEnd;
        public static string NotAllowWorkingInOfflineMode;
        public static string NoTaskItems;
        public static string NoPhotosInFolderOrFolderNotExists;
        public static string Login;
        public static string EmployeePassword;
        public static string EmployeeNumber;
        public static string SortByPriorityAndDistance;
        public static string Distance;
        public static string Unsort;
        public static string Unfilter;
        public static string MaximalRadiusIsX;
        public static string MinQuantity;
        public static string MaxQuantity;
        public static string Km;
        public static string TasksUnassigned;
        public static string ReassignToMe;
        public static string ReassignTaskToMeQuestion;
        public static string CatalogItem;
        public static string StartupScreen;
        public static string ActiveDevices;
        public static string NoLocation;
        public static string FilterByTime;
        public static string Minutes;
        public static string Heading;
        public static string Latitude;
        public static string Longitude;
        public static string Speed;
        public static string Time;
        public static string DataChangedOnServer;
        public static string Month;
        public static string AttendanceReports;
        public static string ThisOperationRequiresNetworkConnection;
        public static string ClosedAndNotDone;
        public static string ThisMonth;
        public static string LogDebugLevel;
        public static string YouNeedToBeXKilometersAwayFromHome;
        public static string DownloadCompleted;
        public static string DownloadFailed;
        public static string SelectFile;
        public static string YouCanNotSelectFileLargerThan;
        public static string YouCanNotSelectThatFileType;
        public static string RescheduleTaskRequest;
        public static string Distribution;
        public static string Back;
        public static string NoFormFoundPleaseContactSystemAdministrator;
        public static string NotAuthorizedToSearchForUnassignedTask;
        public static string Barcode;
        public static string ReadyForReview;
        public static string TaskXIsRejectedAfterReview;
        public static string TaskXWasApprovedAndClosed;
        public static string ShowTasksReadyForReview;
        public static string HideTasksReadyForReview;
        public static string Bid;
        public static string PendingWinnerSelection;
        public static string PermissionDeniede;
        public static string PermissionDeniedMessage;
        public static string Price;
        public static string Quantity;
        public static string Discount;
        public static string TotalPrice;
        public static string SerialNumber;
        public static string JobCanceled;
        public static string EntryWillBeSentSoon;
        public static string EntryWillBeSentLater;
        public static string ValueIsNotValid;
        public static string CantEvaluateExpression;
        public static string AcceptBid;
        public static string RejectBid;
        public static string FormIsRequiredPleaseRefresh;
        /// <summary>
        /// These push-message texts come in six One/N pairs: others, new tasks, task updates, new
        /// bids, bid updates and bids won. The N name is not always the plural of the One name; for
        /// example, OneUpdateTask pairs with NTaskUpdates. Initialize fills each field from the
        /// property of the same name, and the three PushMessage fields after the pairs stand alone.
        /// </summary>
        public static string PushMessage_RefreshTransactionList_OneOther;
        public static string PushMessage_RefreshTransactionList_NOther;
        public static string PushMessage_RefreshTransactionList_OneNewTask;
        public static string PushMessage_RefreshTransactionList_NNewTasks;
        public static string PushMessage_RefreshTransactionList_OneUpdateTask;
        public static string PushMessage_RefreshTransactionList_NTaskUpdates;
        public static string PushMessage_RefreshTransactionList_OneNewBid;
        public static string PushMessage_RefreshTransactionList_NNewBids;
        public static string PushMessage_RefreshTransactionList_OneUpdateBid;
        public static string PushMessage_RefreshTransactionList_NBidUpdates;
        public static string PushMessage_RefreshTransactionList_OneBidWon;
        public static string PushMessage_RefreshTransactionList_NBidsWon;
        public static string PushMessage_TaskRouteOptimizationComplete;
        public static string PushMessage_TextChatRequest;
        public static string PushMessage_VideoChatRequest;
        public static string Camera;
        public static string Gallery;
        public static string Catalog;
        public static string GlobalStock;
        public static string PrivateStock;
        public static string SendingEntry;
        public static string SendingFile;
        public static string SendingEntriesError;
        public static string ReassignTasksQuestion;
        public static string ReassignTasks;
        public static string ImageIsTooOld;
        public static string PleaseAllowLocation;
        public static string InvitationNumber;
        public static string UserName;
        public static string Password;
        public static string PleaseSelectCatalogItems;
        public static string NewSequentialNumber;
        public static string AreYouSureYouWantToGenerateNewSequentialNumber;
        public static string InvalidStartTime;
        public static string InvalidEndTime;
        public static string CaptureVideo;
        public static string VideoCaptured;
        public static string Done2;
        public static string Total;
        public static string TheSelectedTasksAreNotLinkedToTheSameForm;
        public static string IfYouLeaveThisFormYourChangesWillBeLost;
        public static string QuantityBetween;
        public static string Name;
        public static string ParentPoi;
        public static string ChooseParentPOI;
        /// <summary>
        /// Cased PoiType, while Initialize reads it from a property spelled POIType. Nearby,
        /// ParentPoi, ChooseParentPOI and NewPOI each use a different casing of POI and read
        /// properties of matching casing, so each must be typed exactly as declared.
        /// </summary>
        public static string PoiType;
        public static string Customer;
        public static string Data;
        public static string Code;
        public static string NewPOI;
        public static string DistributionCenter;
        public static string TimeWindows;
        public static string QuantityShouldBeUpdatedBeforeSendingTheEntry;
        public static string AreYouSureYouWantToDelete;
        public static string QuantityCantBeGreaterThanTheQuantityInPrivateStock;
        public static string EnterDiscountBetween;
        public static string State;
        public static string Zip;
        public static string POICanNotBeFound;
        public static string ItemsNotFound;
        public static string LocationsOnMap;
        public static string LocationsNumBetween;
        public static string LocationsNumLessThan;
        public static string LocationsNumMoreThan;
        public static string ReadyForApproval;
        public static string YouStillHaveGAPsYouWantToContinueAnyway;
        public static string TheSelectedTasksDontHaveTheSameStatus;
        public static string ThereAreNoTasks;
        public static string ThereAreNoTaskTypes;
        public static string SelectTask;
        public static string SelectTaskType;
        public static string SelectTaskItem;
        public static string MultipleTasks;
        public static string PleaseNoteThatAttendanceWasReportedForThisDay;
        public static string Duplicate;
        public static string ItemIsFoundInTaskNumberX;
        public static string ItemDoesNotExist;
        public static string PleaseNoteThatAbsenceWasReportedForThisDay;
        public static string MultiSelectionIsNotSupportedPleaseUseSingleSelection;
        public static string TaskIsFoundInADifferentStatus;
        public static string PdfFile;
        public static string SelectedItemAlreadyInTheList;
        public static string ThisTaskIsNotAllowedToSendEntriesAsPartOfGroupedEntries;
        public static string CreditCardNumber;
        public static string CreditCardHolderIDNumber;
        public static string CustomerVisits;
        public static string DoYouWantToDownloadTaskDetailedEntryReport;
        public static string DownloadPdf;
        public static string PageCanNotGoForward;
        public static string PageCanNotGoBack;
        public static string ThereAreSavedFormsPleaseSendItBeforeClosingTheTask;
        public static string PleaseTypeAdditionalInformation;
        public static string AdditionalInformationIsRequired;
        public static string Logout;
        public static string ItemsToCollect;
        public static string DuplicatedItems;
        public static string UpdatedItems;
        public static string ItemsAddedToTask;
        public static string AllOKScanned;
        public static string Summary;
        public static string Deleted;
        public static string CannotDelete;
        public static string DoesNotExistInOT;
        public static string PleaseInstallEldaVioNGAddOn;
        public static string SuspendedEmployee;
        public static string ExistingUsers;
        public static string DontHaveAccount;
        public static string SignIn;
        public static string SignUp;
        public static string EnterPhone;
        public static string SelectCountry;
        public static string NumberConfirmation;
        public static string CorrectPhoneNumber;
        public static string SMSSent;
        public static string EnterDigitsCode;
        public static string DidntReceiveCode;
        public static string CallMe;
        public static string IssueDateNotFoundTryScanningAgainOrEnterDataManually;
        public static string PleaseEnableLocationPermissionsToAllowAllTheTime;
        public static string CanNotDeleteEntryOfReadyForReview;
        public static string CanNotDeleteEntryOfFormSavedAsDraft;
        public static string CanWriteUsingEnglishOnlySwitchToEnglishKeyboard;
        public static string NoAppFoundToOpenTheFile;
        public static string SelectTaskTypeLabel;
        public static string SelectTaskTypeCategoryLabel;
        public static string NoCategory;
        public static string SignNowOrLater;
        public static string Now;
        public static string Later;
        public static string FailedToCreatePdf;
        public static string AllowBackgroundLocation;
        public static string Deny;
        public static string ClickHereToViewPrivacyPolicyPage;
        /// <summary>
        /// Despite its Url suffix, this field is read through the same culture-based resource
        /// lookup as its neighbours. Its value therefore follows the culture Initialize chose, and
        /// a culture-specific resource file can give it a different value.
        /// </summary>
        public static string PrivacyPolicyUrl;
        public static string MobileNumberNotFound;
        public static string CodeIsInvalid;
        public static string CodeExpired;
        public static string NumberOfRequestsExceeded;
        public static string UnableToGetConnectionCode;
        public static string Servers;
        public static string UnknownErrorHasOccurred;
        public static string TransactionsDownloadFailed;
        public static string TransactionsDownloadWillBeResumed;
        public static string ConnectWithoutConnectionCode;
        public static string ReportAll;
        public static string NoInternetCantLoadFormData;
        public static string EntryFormSendingOffline;
        public static string TotalItems;
        public static string Reopen;
        public static string ReopenFailed;
        public static string ItemsToScan;
        public static string ScannedBarcode;
        public static string UnitsScanned;
        public static string InvalidIlId;
        public static string TooManyTasks;
        public static string EntryDoesntSupportSingleEntry;
        public static string LocationServiceNotificationTitle;
        public static string LocationServiceNotificationText;
        public static string Global;
        public static string Private;
        public static string SmsTemplates;
        public static string Filters;
        public static string Priority;
        public static string Date;
        public static string BarcodeText;
        public static string CouldntGenerateBarcode;
        public static string NoInternetNoSeqNum;
        public static string FormWasUpdated;
        public static string DeleteSavedForm;
        public static string ContinueOldForm;
        public static string MissingSignature;
        public static string Lowest;
        public static string Low;
        public static string Normal;
        public static string High;
        public static string Highest;
        public static string Urgent;
        public static string Apply;
        public static string CopiedToClipboard;
        public static string InTableRow;
        public static string Undefined;
        public static string KitItemMustBeScanned;
        public static string ChangesWillBeSavedSoon;
        public static string ChangesWillBeSavedLater;
        public static string InternetConnectionRequired;
        public static string WarningQuantityShouldBeBetween;
        public static string ExpirationDateHasExpired;
        public static string MeterNotFound;
        public static string NewMeter;
        public static string MeterWasReplaced;
        public static string Main;
        /// <summary>
        /// These five fields, through DeleteTable, are declared between Main and Files but assigned
        /// much later in Initialize, after MeterAlreadyRead; Files is assigned right after Main.
        /// Reverse below is likewise assigned after DeleteTable. The assignments do not depend on
        /// one another, so positions need not match, but finding a field's assignment means
        /// searching Initialize by name.
        /// </summary>
        public static string BluetoothPermissionMustBeGiven;
        public static string BluetoothMustOnForForm;
        public static string TaskPackageIsntInRange;
        public static string WouldYouLikeToDeleteAllRows;
        public static string DeleteTable;
        public static string Files;
        /// <summary>
        /// Email2 is a separate field from Email above, and each reads its own property.
        /// Contactinfo, four lines down, keeps a lower-case i to match the property it reads.
        /// </summary>
        public static string Email2;
        public static string JobTitle;
        public static string BusinessPhone;
        public static string MobilePhone;
        public static string Contactinfo;
        public static string Success;
        /// <summary>
        /// The ten DorviNorResult texts are declared together and assigned together in Initialize,
        /// directly after Success. The three DorviNorReading fields and the meter texts that follow
        /// are filled right after that block.
        /// </summary>
        public static string DorviNorResultIncorrectSerialNumber;
        public static string DorviNorResultNoSerialPortAvailable;
        public static string DorviNorResultDeviceNotImplemented;
        public static string DorviNorResultCommunicationTypeNotImplemented;
        public static string DorviNorResultUnexpectedError;
        public static string DorviNorResultNotConnected;
        public static string DorviNorResultInvalidTableType;
        public static string DorviNorResultReadingDataError;
        public static string DorviNorResultUpdatingTableError;
        public static string DorviNorResultUnableToConnect;
        public static string DorviNorReadingDone;
        public static string DorviNorReadingSuccessful;
        public static string DorviNorReadingFailure;
        public static string MeterNotRead;
        public static string MeterAlreadyRead;
        public static string Reverse;
        public static string MetersInBuildingNotRead;
        public static string AddressMetersReadingProgress;
        public static string TaskMeters;
        public static string ShowAll;
        public static string HideSentMeters;
        public static string IsThisNewMeter;
        public static string EnterExistingMeter;
        public static string MeterNotExistTryAgain;
        public static string ContractorName;
        public static string Tickets;
        public static string AdditionalEntities;
        public static string TicketInfo;
        public static string KitItemsWereNotScanned;
        public static string ItemMustBeScanned;
        public static string TaskUnlockedByAdmin;
        /// <summary>
        /// Spelled Warnin without a g and read from a property with that same spelling. It is a
        /// separate field from Warning on the next line, which is the last field Initialize
        /// assigns.
        /// </summary>
        public static string WarninCannotCloseTask;
        public static string Warning;

        /// <summary>
        /// A static constructor runs at most once per application domain, immediately before the
        /// first access to any static member, so reading a field such as Strings.OK is enough to
        /// load the texts. If something Initialize does outside its try block throws during this
        /// first run, such as the logger call or a resource property, the runtime wraps it in a
        /// TypeInitializationException. Every later access to Strings then throws again instead of
        /// retrying.
        /// </summary>
        static Strings()
        {
            // Routing the first load through the public Initialize keeps start-up and later
            // reloads on one code path. One consequence of the language rules: if the first access
            // to Strings is an explicit call to Strings.Initialize(), the static constructor runs
            // before that call. Initialize then executes twice in a row, resolving the culture and
            // logging the LCID twice.
            Initialize();
        }

        /// <summary>
        /// Runs three stages whose order matters: choose and publish the culture, derive and log
        /// LCID, then copy the texts, which are read under the culture just published. Each further
        /// call repeats all three, so a culture change made elsewhere reaches these fields only
        /// through another call. The fields are overwritten one at a time with no lock. A thread
        /// reading Strings while another thread runs this method can get a mix of old-culture and
        /// new-culture texts, so call it when no other thread is reading them.
        /// </summary>
        public static void Initialize()
        {
            // Only the culture lookup is guarded, because this is where a missing or failing
            // platform service shows up. Either way, a culture value, possibly null, is assigned
            // before any text is read.
            try
            {
                // DependencyService.Get returns the registered ILocalize implementation, or null
                // when none is registered. In that case, calling GetCurrentCultureInfo throws a
                // NullReferenceException that lands in the catch below, as does any exception
                // thrown by the implementation itself. If Strings is first accessed before an
                // implementation is registered, the fallback culture stays in use until Initialize
                // is called again. LocalizationResources.Culture is a static shared by the whole
                // app, so this assignment also changes what direct reads of LocalizationResources
                // return elsewhere.
                LocalizationResources.Culture = Xamarin.Forms.DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
            }
            catch (System.Exception)
            {
                // Uses CultureInfo.DefaultThreadCurrentCulture, the default culture for new
                // threads in the app domain, not the calling thread's CurrentCulture. That
                // property is null unless some code has assigned it, so on this path the shared
                // Culture can end up null, which the LCID line below handles. The caught exception
                // is discarded, so the log shows this path only through the LCID value that
                // follows.
                LocalizationResources.Culture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
            }

            // The ?. yields a nullable int that is null only when Culture is null, and ?? replaces
            // that null with 0x409, which is 1033 in decimal. For example, a culture reporting
            // LCID 1031 gives 1031, and a null Culture gives 1033. In .NET, cultures without a
            // Windows locale ID report 4096 and the invariant culture reports 127. Distinct
            // cultures can therefore share one LCID here, so compare culture names when that
            // matters.
            LCID = LocalizationResources.Culture?.LCID ?? 0x409;

            // The braces form a named placeholder in a message template, filled from the LCID
            // argument rather than by position, so the fallback appears as 1033. This line runs on
            // every Initialize call, including the one from the static constructor.
            Logger.GetLogger().Information("LCID is {LCID}", LCID);

            // Copying starts only after Culture has been assigned above, because each
            // LocalizationResources property is read under that Culture. Moving any of these lines
            // before the culture step would fill those fields with texts of whatever Culture held
            // before, which is the previous call's culture on a reload.
            Confirmed = LocalizationResources.Confirmed;
            InProgress = LocalizationResources.InProgress;
            Suspended = LocalizationResources.Suspended;
            // New is a legal field name because C# keywords are case-sensitive and only the
            // lower-case new is reserved.
            New = LocalizationResources.New;
            Closed = LocalizationResources.Closed;
            Canceled = LocalizationResources.Canceled;
            EnRoute = LocalizationResources.EnRoute;
            NotDone = LocalizationResources.NotDone;
            SavedForms = LocalizationResources.SavedForms;
            ThereAreNoSavedForms = LocalizationResources.ThereAreNoSavedForms;
            Attention = LocalizationResources.Attention;
            OK = LocalizationResources.OK;
            Forms = LocalizationResources.Forms;
            Edit = LocalizationResources.Edit;
            Delete = LocalizationResources.Delete;
            Cancel = LocalizationResources.Cancel;
            PicturesTaken = LocalizationResources.PicturesTaken;
            RowsFilled = LocalizationResources.RowsFilled;
            ItemsFilled = LocalizationResources.ItemsFilled;
            ItemsScanned = LocalizationResources.ItemsScanned;
            WouldYouLikeToSaveTheForm = LocalizationResources.WouldYouLikeToSaveTheForm;
            Yes = LocalizationResources.Yes;
            No = LocalizationResources.No;
            PressToCaptureSignature = LocalizationResources.PressToCaptureSignature;
            SelectValue = LocalizationResources.SelectValue;
            FieldIsRequired = LocalizationResources.FieldIsRequired;
            FieldLengthBetween = LocalizationResources.FieldLengthBetween;
            FieldLengthMoreThan = LocalizationResources.FieldLengthMoreThan;
            FieldLengthLessThan = LocalizationResources.FieldLengthLessThan;
            FieldValueBetween = LocalizationResources.FieldValueBetween;
            FieldValueGreaterThan = LocalizationResources.FieldValueGreaterThan;
            FieldValueLowerThan = LocalizationResources.FieldValueLowerThan;
            FieldValueNotValid = LocalizationResources.FieldValueNotValid;
            DateBetween = LocalizationResources.DateBetween;
            DateGreaterThan = LocalizationResources.DateGreaterThan;
            DateLowerThan = LocalizationResources.DateLowerThan;
            PicturesNumBetween = LocalizationResources.PicturesNumBetween;
            PicturesNumMoreThan = LocalizationResources.PicturesNumMoreThan;
            PicturesNumLessThan = LocalizationResources.PicturesNumLessThan;
            TableFilledRecordsNumBetween = LocalizationResources.TableFilledRecordsNumBetween;
            TableFilledRecordssNumMoreThan = LocalizationResources.TableFilledRecordssNumMoreThan;
            TableFilledRecordsNumLessThan = LocalizationResources.TableFilledRecordsNumLessThan;
            ReassignTaskQuestion = LocalizationResources.ReassignTaskQuestion;
            Details = LocalizationResources.Details;
            YouCanNotSendTheEntryWithoutLocation = LocalizationResources.YouCanNotSendTheEntryWithoutLocation;
            WouldYouLikeToSendTheReportWithoutLocationData = LocalizationResources.WouldYouLikeToSendTheReportWithoutLocationData;
            ThereAreNoFormsToFill = LocalizationResources.ThereAreNoFormsToFill;
            YouHaveToSelectCustomerBeforeYouFillTheForm = LocalizationResources.YouHaveToSelectCustomerBeforeYouFillTheForm;
            AreYouSureYouWantToDeleteThisSignature = LocalizationResources.AreYouSureYouWantToDeleteThisSignature;
            AreYouSureYouWantToDeleteThisPicture = LocalizationResources.AreYouSureYouWantToDeleteThisPicture;
            SureWantUploadToExternalStorage = LocalizationResources.SureWantUploadToExternalStorage;
            SureWantToReplacePicturesWithEditedPictures = LocalizationResources.SureWantToReplacePicturesWithEditedPictures;
            DeleteSignature = LocalizationResources.DeleteSignature;
            DeletePicture = LocalizationResources.DeletePicture;
            GPSInfo = LocalizationResources.GPSInfo;
            SendLocation = LocalizationResources.SendLocation;
            Attendance = LocalizationResources.Attendance;
            Tasks = LocalizationResources.Tasks;
            TasksOthers = LocalizationResources.TasksOthers;
            Location = LocalizationResources.Location;
            Settings = LocalizationResources.Settings;
            Loading = LocalizationResources.Loading;
            ShowOnMap = LocalizationResources.ShowOnMap;

            NoCurrentLocation = LocalizationResources.NoCurrentLocation;
            PreviousClockIn = LocalizationResources.PreviousClockIn;

            ClockIn = LocalizationResources.ClockIn;
            ClockOut = LocalizationResources.ClockOut;
            Vacation = LocalizationResources.Vacation;
            MilitaryReserve = LocalizationResources.MilitaryReserve;
            Sickness = LocalizationResources.Sickness;
            OnCall = LocalizationResources.OnCall;
            OnCallStart = LocalizationResources.OnCallStart;
            OnCallEnd = LocalizationResources.OnCallEnd;
            TripStart = LocalizationResources.TripStart;
            TripEnd = LocalizationResources.TripEnd;
            AmountSold = LocalizationResources.AmountSold;
            Training = LocalizationResources.Training;
            chatNotificationDralevoOpenerText = LocalizationResources.chatNotificationDralevoOpenerText;
            chatOpenerText = LocalizationResources.chatOpenerText;

            ChildSickness = LocalizationResources.ChildSickness;
            FloatingHoliday = LocalizationResources.FloatingHoliday;
            UnusualEvent = LocalizationResources.UnusualEvent;
            ErrorOccurred = LocalizationResources.ErrorOccurred;
            LastLocation = LocalizationResources.LastLocation;
            StepXOfY = LocalizationResources.StepXOfY;
            Hide = LocalizationResources.Hide;
            SentEntries = LocalizationResources.SentEntries;

            FullDataSyncWarning1 = LocalizationResources.FullDataSyncWarning1;
            FullDataSyncWarning2 = LocalizationResources.FullDataSyncWarning2;

            DeviceNotRecognizedOnServer = LocalizationResources.DeviceNotRecognizedOnServer;

            EnterInvitationNumber = LocalizationResources.EnterInvitationNumber;

            TaskNumber = LocalizationResources.TaskNumber;
            Description = LocalizationResources.Description;
            TaskType = LocalizationResources.TaskType;
            CustomerName = LocalizationResources.CustomerName;
            EmployeeName = LocalizationResources.EmployeeName;
            StartDate = LocalizationResources.StartDate;
            DueDate = LocalizationResources.DueDate;
            Address = LocalizationResources.Address;
            Phone1 = LocalizationResources.Phone1;
            Phone2 = LocalizationResources.Phone2;
            ContactName = LocalizationResources.ContactName;
            Notes = LocalizationResources.Notes;

            General = LocalizationResources.General;
            All = LocalizationResources.All;
            Today = LocalizationResources.Today;
            Yesterday = LocalizationResources.Yesterday;
            Tomorrow = LocalizationResources.Tomorrow;
            ThisWeek = LocalizationResources.ThisWeek;
            FilterByDate = LocalizationResources.FilterByDate;
            Confirm = LocalizationResources.Confirm;
            TaskLoading = LocalizationResources.TaskLoading;
            // TaskUnloading reads the property named Unloading, while TaskLoading on the line
            // above reads TaskLoading. The field name is no guide to its resource key, so a search
            // for this text must start from this assignment.
            TaskUnloading = LocalizationResources.Unloading;
            Start = LocalizationResources.Start;
            Suspend = LocalizationResources.Suspend;
            Close = LocalizationResources.Close;
            SuspendAndClose = LocalizationResources.SuspendAndClose;
            Info = LocalizationResources.Info;
            Map = LocalizationResources.Map;

            Navigate = LocalizationResources.Navigate;
            FormFill = LocalizationResources.FormFill;
            Reassign = LocalizationResources.Reassign;

            Refresh = LocalizationResources.Refresh;
            Ungroup = LocalizationResources.Ungroup;
            GroupBy = LocalizationResources.GroupBy;
            // The field is spelled GroupByLavel but reads the property GroupByLevel. GroupByLevel1
            // and GroupByLevel2 below are separate fields that read their own properties, so all
            // three can carry different texts.
            GroupByLavel = LocalizationResources.GroupByLevel;
            GroupByLevel1 = LocalizationResources.GroupByLevel1;
            GroupByLevel2 = LocalizationResources.GroupByLevel2;

            Reorder = LocalizationResources.Reorder;
            RouteOptimization = LocalizationResources.RouteOptimization;

            Menu = LocalizationResources.Menu;
            Send = LocalizationResources.Send;
            Signature = LocalizationResources.Signature;
            TakePicture = LocalizationResources.TakePicture;
            Images = LocalizationResources.Images;
            DeleteImage = LocalizationResources.DeleteImage;
            PictureNumOfTotal = LocalizationResources.PictureNumOfTotal;

            MainMenu = LocalizationResources.MainMenu;

            PoiSearch = LocalizationResources.PoiSearch;
            Search = LocalizationResources.Search;
            GlobalSearch = LocalizationResources.GlobalSearch;
            ListIsEmpty = LocalizationResources.ListIsEmpty;
            PrivateSearch = LocalizationResources.PrivateSearch;

            POIs = LocalizationResources.POIs;
            AreYouSureYouWantToConnectToProvider = LocalizationResources.AreYouSureYouWantToConnectToProvider;
            Providers = LocalizationResources.Providers;
            SelectPOI = LocalizationResources.SelectPOI;
            Departure = LocalizationResources.Departure;
            CurrentLocation = LocalizationResources.CurrentLocation;
            POI = LocalizationResources.POI;
            Arrival = LocalizationResources.Arrival;
            None = LocalizationResources.None;
            StartTime = LocalizationResources.StartTime;
            Privacy = LocalizationResources.Privacy;
            WarningBeforeSendingTask = LocalizationResources.WarningBeforeSendingTask;
            WarningBeforeSendingForm = LocalizationResources.WarningBeforeSendingForm;
            PartialDataSync = LocalizationResources.PartialDataSync;
            FullDataSync = LocalizationResources.FullDataSync;
            Task = LocalizationResources.Task;
            Done = LocalizationResources.Done;
            Minimum3Characters = LocalizationResources.Minimum3Characters;
            Save = LocalizationResources.Save;
            Clear = LocalizationResources.Clear;
            SignHere = LocalizationResources.SignHere;

            SelectEmployee = LocalizationResources.SelectEmployee;
            Categories = LocalizationResources.Categories;
            Items = LocalizationResources.Items;
            SelectItem = LocalizationResources.SelectItem;

            EmailAddressIsNotValid = LocalizationResources.EmailAddressIsNotValid;

            Employees = LocalizationResources.Employees;
            HouseNum = LocalizationResources.HouseNum;
            City = LocalizationResources.City;
            Fax = LocalizationResources.Fax;
            CustomerNumber = LocalizationResources.CustomerNumber;
            Email = LocalizationResources.Email;
            Street = LocalizationResources.Street;
            Satellite = LocalizationResources.Satellite;
            Hybrid = LocalizationResources.Hybrid;

            CustomerInfo = LocalizationResources.CustomerInfo;
            PoiInfo = LocalizationResources.PoiInfo;
            TaskInfo = LocalizationResources.TaskInfo;

            TaskItem = LocalizationResources.TaskItem;
            TaskItems = LocalizationResources.TaskItems;
            Select = LocalizationResources.Select;

            NoTaskTypes = LocalizationResources.NoTaskTypes;
            EnterTextHere = LocalizationResources.EnterTextHere;
            DurationHours = LocalizationResources.DurationHours;
            AddTask = LocalizationResources.AddTask;

            ScanBarcode = LocalizationResources.ScanBarcode;
            TasksListHasBeenUpdated = LocalizationResources.TasksListHasBeenUpdated;
            FormsListHasBeenUpdated = LocalizationResources.FormsListHasBeenUpdated;
            Decline = LocalizationResources.Decline;
            Draft = LocalizationResources.Draft;
            WorkOrder = LocalizationResources.WorkOrder;
            TasksListGroupByWorkOrder = LocalizationResources.TasksListGroupByWorkOrder;
            WorkOrderNumber = LocalizationResources.WorkOrderNumber;

            Bids = LocalizationResources.Bids;
            Accept = LocalizationResources.Accept;
            BidInfo = LocalizationResources.BidInfo;
            BidsListHasChanged = LocalizationResources.BidsListHasChanged;
            ExpirationDate = LocalizationResources.ExpirationDate;
            Expired = LocalizationResources.Expired;
            Open = LocalizationResources.Open;
            OnlyValidInTask = LocalizationResources.OnlyValidInTask;
            Others = LocalizationResources.Others;
            Pending = LocalizationResources.Pending;
            Reject = LocalizationResources.Reject;
            Rejected = LocalizationResources.Rejected;
            Status = LocalizationResources.Status;
            Type = LocalizationResources.Type;
            Welcome = LocalizationResources.Welcome;
            Won = LocalizationResources.Won;
            // The forty DataN assignments run in order from here to Data40, each pairing equal
            // numbers. A skipped line would leave that field null on the first run, since static
            // string fields start as null; a mismatched line would give the field another field's
            // text.
            Data1 = LocalizationResources.Data1;
            Data2 = LocalizationResources.Data2;
            Data3 = LocalizationResources.Data3;
            Data4 = LocalizationResources.Data4;
            Data5 = LocalizationResources.Data5;
            Data6 = LocalizationResources.Data6;
            Data7 = LocalizationResources.Data7;
            Data8 = LocalizationResources.Data8;
            Data9 = LocalizationResources.Data9;
            Data10 = LocalizationResources.Data10;
            Data11 = LocalizationResources.Data11;
            Data12 = LocalizationResources.Data12;
            Data13 = LocalizationResources.Data13;
            Data14 = LocalizationResources.Data14;
            Data15 = LocalizationResources.Data15;
            Data16 = LocalizationResources.Data16;
            Data17 = LocalizationResources.Data17;
            Data18 = LocalizationResources.Data18;
            Data19 = LocalizationResources.Data19;
            Data20 = LocalizationResources.Data20;
            Data21 = LocalizationResources.Data21;
            Data22 = LocalizationResources.Data22;
            Data23 = LocalizationResources.Data23;
            Data24 = LocalizationResources.Data24;
            Data25 = LocalizationResources.Data25;
            Data26 = LocalizationResources.Data26;
            Data27 = LocalizationResources.Data27;
            Data28 = LocalizationResources.Data28;
            Data29 = LocalizationResources.Data29;
            Data30 = LocalizationResources.Data30;
            Data31 = LocalizationResources.Data31;
            Data32 = LocalizationResources.Data32;
            Data33 = LocalizationResources.Data33;
            Data34 = LocalizationResources.Data34;
            Data35 = LocalizationResources.Data35;
            Data36 = LocalizationResources.Data36;
            Data37 = LocalizationResources.Data37;
            Data38 = LocalizationResources.Data38;
            Data39 = LocalizationResources.Data39;
            Data40 = LocalizationResources.Data40;

            NoBidsToDisplay = LocalizationResources.NoBidsToDisplay;

            SelectDistributionCenter = LocalizationResources.SelectDistributionCenter;
            AreYouSureYouWantToDeleteAllSentForms = LocalizationResources.AreYouSureYouWantToDeleteAllSentForms;
            AreYouSureYouWantToDeleteThisRecord = LocalizationResources.AreYouSureYouWantToDeleteThisRecord;
            AreYouSureYouWantToSendTheReport = LocalizationResources.AreYouSureYouWantToSendTheReport;

            Emergency = LocalizationResources.Emergency;

            WorkOrderInfo = LocalizationResources.WorkOrderInfo;
            Arrived = LocalizationResources.Arrived;
            AcquireLocation = LocalizationResources.AcquireLocation;
            Accuracy = LocalizationResources.Accuracy;
            NoGPSLocation = LocalizationResources.NoGPSLocation;
            CustomerNumIsEmpty = LocalizationResources.CustomerNumIsEmpty;

            OfficeWorkStart = LocalizationResources.OfficeWorkStart;
            OfficeWorkEnd = LocalizationResources.OfficeWorkEnd;
            BreakStart = LocalizationResources.BreakStart;
            BreakEnd = LocalizationResources.BreakEnd;
            LastReport = LocalizationResources.LastReport;
            AbsentStart = LocalizationResources.AbsentStart;
            AbsentEnd = LocalizationResources.AbsentEnd;

            NotAllowWorkingInOfflineMode = LocalizationResources.NotAllowWorkingInOfflineMode;

            NoTaskItems = LocalizationResources.NoTaskItems;
            NoPhotosInFolderOrFolderNotExists = LocalizationResources.NoPhotosInFolderOrFolderNotExists;
            Login = LocalizationResources.Login;
            EmployeePassword = LocalizationResources.EmployeePassword;
            EmployeeNumber = LocalizationResources.EmployeeNumber;

            SortByPriorityAndDistance = LocalizationResources.SortByPriorityAndDistance;
            Distance = LocalizationResources.Distance;
            Unsort = LocalizationResources.Unsort;
            Unfilter = LocalizationResources.Unfilter;
            MaximalRadiusIsX = LocalizationResources.MaximalRadiusIsX;
            MinQuantity = LocalizationResources.MinQuantity;
            MaxQuantity = LocalizationResources.MaxQuantity;
            Km = LocalizationResources.Km;

            TasksUnassigned = LocalizationResources.TasksUnassigned;
            ReassignToMe = LocalizationResources.ReassignToMe;
            ReassignTaskToMeQuestion = LocalizationResources.ReassignTaskToMeQuestion;

            CatalogItem = LocalizationResources.CatalogItem;
            StartupScreen = LocalizationResources.StartupScreen;
            ActiveDevices = LocalizationResources.ActiveDevices;
            NoLocation = LocalizationResources.NoLocation;
            FilterByTime = LocalizationResources.FilterByTime;
            Minutes = LocalizationResources.Minutes;
            Heading = LocalizationResources.Heading;
            Latitude = LocalizationResources.Latitude;
            Longitude = LocalizationResources.Longitude;
            Speed = LocalizationResources.Speed;
            Time = LocalizationResources.Time;

            DataChangedOnServer = LocalizationResources.DataChangedOnServer;
            Month = LocalizationResources.Month;
            AttendanceReports = LocalizationResources.AttendanceReports;
            ThisOperationRequiresNetworkConnection = LocalizationResources.ThisOperationRequiresNetworkConnection;
            ClosedAndNotDone = LocalizationResources.ClosedAndNotDone;
            ThisMonth = LocalizationResources.ThisMonth;
            LogDebugLevel = LocalizationResources.LogDebugLevel;

            YouNeedToBeXKilometersAwayFromHome = LocalizationResources.YouNeedToBeXKilometersAwayFromHome;
            DownloadCompleted = LocalizationResources.DownloadCompleted;
            DownloadFailed = LocalizationResources.DownloadFailed;
            SelectFile = LocalizationResources.SelectFile;
            YouCanNotSelectFileLargerThan = LocalizationResources.YouCanNotSelectFileLargerThan;
            YouCanNotSelectThatFileType = LocalizationResources.YouCanNotSelectThatFileType;
            RescheduleTaskRequest = LocalizationResources.RescheduleTaskRequest;
            Distribution = LocalizationResources.Distribution;
            Back = LocalizationResources.Back;
            NoFormFoundPleaseContactSystemAdministrator = LocalizationResources.NoFormFoundPleaseContactSystemAdministrator;
            NotAuthorizedToSearchForUnassignedTask = LocalizationResources.NotAuthorizedToSearchForUnassignedTask;
            Barcode = LocalizationResources.Barcode;
            ReadyForReview = LocalizationResources.ReadyForReview;
            TaskXIsRejectedAfterReview = LocalizationResources.TaskXIsRejectedAfterReview;
            TaskXWasApprovedAndClosed = LocalizationResources.TaskXWasApprovedAndClosed;
            ShowTasksReadyForReview = LocalizationResources.ShowTasksReadyForReview;
            HideTasksReadyForReview = LocalizationResources.HideTasksReadyForReview;
            Bid = LocalizationResources.Bid;

            PendingWinnerSelection = LocalizationResources.PendingWinnerSelection;
            // The field name PermissionDeniede has an extra e, yet it reads the property
            // PermissionDenied. PermissionDeniedMessage next to it reads a property of identical
            // name.
            PermissionDeniede = LocalizationResources.PermissionDenied;
            PermissionDeniedMessage = LocalizationResources.PermissionDeniedMessage;

            Price = LocalizationResources.Price;
            Quantity = LocalizationResources.Quantity;
            Discount = LocalizationResources.Discount;
            TotalPrice = LocalizationResources.TotalPrice;
            SerialNumber = LocalizationResources.SerialNumber;
            JobCanceled = LocalizationResources.JobCanceled;
            EntryWillBeSentSoon = LocalizationResources.EntryWillBeSentSoon;
            EntryWillBeSentLater = LocalizationResources.EntryWillBeSentLater;
            ValueIsNotValid = LocalizationResources.ValueIsNotValid;
            CantEvaluateExpression = LocalizationResources.CantEvaluateExpression;

            AcceptBid = LocalizationResources.AcceptBid;
            RejectBid = LocalizationResources.RejectBid;
            FormIsRequiredPleaseRefresh = LocalizationResources.FormIsRequiredPleaseRefresh;

            // Each One/N pair is assigned together, One form first, in the same order as the
            // declarations. The three unpaired PushMessage texts follow the last pair.
            PushMessage_RefreshTransactionList_OneOther = LocalizationResources.PushMessage_RefreshTransactionList_OneOther;
            PushMessage_RefreshTransactionList_NOther = LocalizationResources.PushMessage_RefreshTransactionList_NOther;

            PushMessage_RefreshTransactionList_OneNewTask = LocalizationResources.PushMessage_RefreshTransactionList_OneNewTask;
            PushMessage_RefreshTransactionList_NNewTasks = LocalizationResources.PushMessage_RefreshTransactionList_NNewTasks;

            PushMessage_RefreshTransactionList_OneUpdateTask = LocalizationResources.PushMessage_RefreshTransactionList_OneUpdateTask;
            PushMessage_RefreshTransactionList_NTaskUpdates = LocalizationResources.PushMessage_RefreshTransactionList_NTaskUpdates;

            PushMessage_RefreshTransactionList_OneNewBid = LocalizationResources.PushMessage_RefreshTransactionList_OneNewBid;
            PushMessage_RefreshTransactionList_NNewBids = LocalizationResources.PushMessage_RefreshTransactionList_NNewBids;

            PushMessage_RefreshTransactionList_OneUpdateBid = LocalizationResources.PushMessage_RefreshTransactionList_OneUpdateBid;
            PushMessage_RefreshTransactionList_NBidUpdates = LocalizationResources.PushMessage_RefreshTransactionList_NBidUpdates;

            PushMessage_RefreshTransactionList_OneBidWon = LocalizationResources.PushMessage_RefreshTransactionList_OneBidWon;
            PushMessage_RefreshTransactionList_NBidsWon = LocalizationResources.PushMessage_RefreshTransactionList_NBidsWon;

            PushMessage_TaskRouteOptimizationComplete = LocalizationResources.PushMessage_TaskRouteOptimizationComplete;
            PushMessage_TextChatRequest = LocalizationResources.PushMessage_TextChatRequest;
            PushMessage_VideoChatRequest = LocalizationResources.PushMessage_VideoChatRequest;

            Camera = LocalizationResources.Camera;
            Gallery = LocalizationResources.Gallery;

            Catalog = LocalizationResources.Catalog;
            GlobalStock = LocalizationResources.GlobalStock;
            PrivateStock = LocalizationResources.PrivateStock;

            SendingEntry = LocalizationResources.SendingEntry;
            SendingFile = LocalizationResources.SendingFile;
            SendingEntriesError = LocalizationResources.SendingEntriesError;

            ReassignTasksQuestion = LocalizationResources.ReassignTasksQuestion;
            ReassignTasks = LocalizationResources.ReassignTasks;

            ImageIsTooOld = LocalizationResources.ImageIsTooOld;

            PleaseAllowLocation = LocalizationResources.PleaseAllowLocation;
            InvitationNumber = LocalizationResources.InvitationNumber;
            UserName = LocalizationResources.UserName;
            Password = LocalizationResources.Password;

            PleaseSelectCatalogItems = LocalizationResources.PleaseSelectCatalogItems;

            NewSequentialNumber = LocalizationResources.NewSequentialNumber;
            AreYouSureYouWantToGenerateNewSequentialNumber = LocalizationResources.AreYouSureYouWantToGenerateNewSequentialNumber;

            InvalidStartTime = LocalizationResources.InvalidStartTime;
            InvalidEndTime = LocalizationResources.InvalidEndTime;

            CaptureVideo = LocalizationResources.CaptureVideo;
            VideoCaptured = LocalizationResources.VideoCaptured;
            Done2 = LocalizationResources.Done2;

            Total = LocalizationResources.Total;
            TheSelectedTasksAreNotLinkedToTheSameForm = LocalizationResources.TheSelectedTasksAreNotLinkedToTheSameForm;
            IfYouLeaveThisFormYourChangesWillBeLost = LocalizationResources.IfYouLeaveThisFormYourChangesWillBeLost;
            QuantityBetween = LocalizationResources.QuantityBetween;

            Name = LocalizationResources.Name; ;
            ParentPoi = LocalizationResources.ParentPoi;
            ChooseParentPOI = LocalizationResources.ChooseParentPOI;
            // Reads POIType into the field PoiType; the casing differs between the two, and code
            // using the field must write PoiType.
            PoiType = LocalizationResources.POIType;
            Customer = LocalizationResources.Customer;
            Data = LocalizationResources.Data;
            Code = LocalizationResources.Code;
            NewPOI = LocalizationResources.NewPOI;
            DistributionCenter = LocalizationResources.DistributionCenter;
            TimeWindows = LocalizationResources.TimeWindows;
            QuantityShouldBeUpdatedBeforeSendingTheEntry = LocalizationResources.QuantityShouldBeUpdatedBeforeSendingTheEntry;


            AreYouSureYouWantToDelete = LocalizationResources.AreYouSureYouWantToDelete;
            QuantityCantBeGreaterThanTheQuantityInPrivateStock = LocalizationResources.QuantityCantBeGreaterThanTheQuantityInPrivateStock;
            EnterDiscountBetween = LocalizationResources.EnterDiscountBetween;
            State = LocalizationResources.State;
            Zip = LocalizationResources.Zip;
            POICanNotBeFound = LocalizationResources.POICanNotBeFound;
            ItemsNotFound = LocalizationResources.ItemsNotFound;
            LocationsOnMap = LocalizationResources.LocationsOnMap;
            LocationsNumBetween = LocalizationResources.LocationsNumBetween;
            LocationsNumLessThan = LocalizationResources.LocationsNumLessThan;
            LocationsNumMoreThan = LocalizationResources.LocationsNumMoreThan;
            ReadyForApproval = LocalizationResources.ReadyForApproval;
            YouStillHaveGAPsYouWantToContinueAnyway = LocalizationResources.YouStillHaveGAPsYouWantToContinueAnyway;

            TheSelectedTasksDontHaveTheSameStatus = LocalizationResources.TheSelectedTasksDontHaveTheSameStatus;

            ThereAreNoTasks = LocalizationResources.ThereAreNoTasks;
            ThereAreNoTaskTypes = LocalizationResources.ThereAreNoTaskTypes;

            SelectTask = LocalizationResources.SelectTask;
            SelectTaskType = LocalizationResources.SelectTaskType;
            SelectTaskItem = LocalizationResources.SelectTaskItem;

            MultipleTasks = LocalizationResources.MultipleTasks;
            PleaseNoteThatAttendanceWasReportedForThisDay = LocalizationResources.PleaseNoteThatAttendanceWasReportedForThisDay;
            Duplicate = LocalizationResources.Duplicate;
            ItemIsFoundInTaskNumberX = LocalizationResources.ItemIsFoundInTaskNumberX;
            ItemDoesNotExist = LocalizationResources.ItemDoesNotExist;
            PleaseNoteThatAbsenceWasReportedForThisDay = LocalizationResources.PleaseNoteThatAbsenceWasReportedForThisDay;
            MultiSelectionIsNotSupportedPleaseUseSingleSelection = LocalizationResources.MultiSelectionIsNotSupportedPleaseUseSingleSelection;
            TaskIsFoundInADifferentStatus = LocalizationResources.TaskIsFoundInADifferentStatus;
            PdfFile = LocalizationResources.PdfFile;
            SelectedItemAlreadyInTheList = LocalizationResources.SelectedItemAlreadyInTheList;
            ThisTaskIsNotAllowedToSendEntriesAsPartOfGroupedEntries = LocalizationResources.ThisTaskIsNotAllowedToSendEntriesAsPartOfGroupedEntries;

            CreditCardNumber = LocalizationResources.CreditCardNumber;
            CreditCardHolderIDNumber = LocalizationResources.CreditCardHolderIDNumber;

            CustomerVisits = LocalizationResources.CustomerVisits;
            DoYouWantToDownloadTaskDetailedEntryReport = LocalizationResources.DoYouWantToDownloadTaskDetailedEntryReport;
            DownloadPdf = LocalizationResources.DownloadPdf;

            PageCanNotGoForward = LocalizationResources.PageCanNotGoForward;
            PageCanNotGoBack = LocalizationResources.PageCanNotGoBack;
            ThereAreSavedFormsPleaseSendItBeforeClosingTheTask = LocalizationResources.ThereAreSavedFormsPleaseSendItBeforeClosingTheTask;

            PleaseTypeAdditionalInformation = LocalizationResources.PleaseTypeAdditionalInformation;
            AdditionalInformationIsRequired = LocalizationResources.AdditionalInformationIsRequired;
            Logout = LocalizationResources.Logout;

            // Get items from OT
            ItemsToCollect = LocalizationResources.ItemsToCollect;
            DuplicatedItems = LocalizationResources.DuplicatedItems;
            UpdatedItems = LocalizationResources.UpdatedItems;
            ItemsAddedToTask = LocalizationResources.ItemsAddedToTask;
            AllOKScanned = LocalizationResources.AllOKScanned;

            // Delete items
            Summary = LocalizationResources.Summary;
            Deleted = LocalizationResources.Deleted;
            CannotDelete = LocalizationResources.CannotDelete;
            DoesNotExistInOT = LocalizationResources.DoesNotExistInOT;

            PleaseInstallEldaVioNGAddOn = LocalizationResources.PleaseInstallEldaVioNGAddOn;

            SuspendedEmployee = LocalizationResources.SuspendedEmployee;

            ExistingUsers = LocalizationResources.ExistingUsers;

            // Few Home Screen labels and buttons
            DontHaveAccount = LocalizationResources.DontHaveAccount;
            SignIn = LocalizationResources.SignIn;

            // Sign UP
            SignUp = LocalizationResources.SignUp;
            EnterPhone = LocalizationResources.EnterPhone;
            SelectCountry = LocalizationResources.SelectCountry;
            NumberConfirmation = LocalizationResources.NumberConfirmation;
            CorrectPhoneNumber = LocalizationResources.CorrectPhoneNumber;
            SMSSent = LocalizationResources.SMSSent;
            EnterDigitsCode = LocalizationResources.EnterDigitsCode;
            DidntReceiveCode = LocalizationResources.DidntReceiveCode;
            CallMe = LocalizationResources.CallMe;

            IssueDateNotFoundTryScanningAgainOrEnterDataManually = LocalizationResources.IssueDateNotFoundTryScanningAgainOrEnterDataManually;

            PleaseEnableLocationPermissionsToAllowAllTheTime = LocalizationResources.PleaseEnableLocationPermissionsToAllowAllTheTime;

            CanNotDeleteEntryOfReadyForReview = LocalizationResources.CanNotDeleteEntryOfReadyForReview;
            CanNotDeleteEntryOfFormSavedAsDraft = LocalizationResources.CanNotDeleteEntryOfFormSavedAsDraft;

            // The field leaves out the word Please that appears in the property it reads,
            // CanWriteUsingEnglishOnlyPleaseSwitchToEnglishKeyboard. An exact-name search
            // therefore will not match the field to its resource key.
            CanWriteUsingEnglishOnlySwitchToEnglishKeyboard = LocalizationResources.CanWriteUsingEnglishOnlyPleaseSwitchToEnglishKeyboard;

            NoAppFoundToOpenTheFile = LocalizationResources.NoAppFoundToOpenTheFile;

            SelectTaskTypeLabel = LocalizationResources.SelectTaskTypeLabel;
            SelectTaskTypeCategoryLabel = LocalizationResources.SelectTaskTypeCategoryLabel;
            NoCategory = LocalizationResources.NoCategory;

            SignNowOrLater = LocalizationResources.SignNowOrLater;
            Now = LocalizationResources.Now;
            Later = LocalizationResources.Later;

            FailedToCreatePdf = LocalizationResources.FailedToCreatePdf;

            AllowBackgroundLocation = LocalizationResources.AllowBackgroundLocation;
            Deny = LocalizationResources.Deny;
            ClickHereToViewPrivacyPolicyPage = LocalizationResources.ClickHereToViewPrivacyPolicyPage;
            PrivacyPolicyUrl = LocalizationResources.PrivacyPolicyUrl;
            MobileNumberNotFound = LocalizationResources.MobileNumberNotFound;
            CodeIsInvalid = LocalizationResources.CodeIsInvalid;
            CodeExpired = LocalizationResources.CodeExpired;
            NumberOfRequestsExceeded = LocalizationResources.NumberOfRequestsExceeded;

            UnableToGetConnectionCode = LocalizationResources.UnableToGetConnectionCode;
            Servers = LocalizationResources.Servers;
            UnknownErrorHasOccurred = LocalizationResources.UnknownErrorHasOccurred;

            TransactionsDownloadFailed = LocalizationResources.TransactionsDownloadFailed;
            TransactionsDownloadWillBeResumed = LocalizationResources.TransactionsDownloadWillBeResumed;

            ConnectWithoutConnectionCode = LocalizationResources.ConnectWithoutConnectionCode;
            ReportAll = LocalizationResources.ReportAll;

            NoInternetCantLoadFormData = LocalizationResources.NoInternetCantLoadFormData;
            EntryFormSendingOffline = LocalizationResources.EntryFormSendingOffline;

            TotalItems = LocalizationResources.TotalItems;

            Reopen = LocalizationResources.Reopen;
            ReopenFailed = LocalizationResources.ReopenFailed;

            ItemsToScan = LocalizationResources.ItemsToScan;
            ScannedBarcode = LocalizationResources.ScannedBarcode;
            UnitsScanned = LocalizationResources.UnitsScanned;

            InvalidIlId = LocalizationResources.InvalidIlId;

            TooManyTasks = LocalizationResources.TooManyTasks;
            EntryDoesntSupportSingleEntry = LocalizationResources.EntryDoesntSupportSingleEntry;

            LocationServiceNotificationTitle = LocalizationResources.LocationServiceNotificationTitle;
            LocationServiceNotificationText = LocalizationResources.LocationServiceNotificationText;

            Global = LocalizationResources.Global;
            Private = LocalizationResources.Private;

            SmsTemplates = LocalizationResources.SmsTemplates;

            Filters = LocalizationResources.Filters;
            Priority = LocalizationResources.Priority;
            Date = LocalizationResources.Date;

            BarcodeText = LocalizationResources.BarcodeText;
            CouldntGenerateBarcode = LocalizationResources.CouldntGenerateBarcode;

            NoInternetNoSeqNum = LocalizationResources.NoInternetNoSeqNum;

            FormWasUpdated = LocalizationResources.FormWasUpdated;
            DeleteSavedForm = LocalizationResources.DeleteSavedForm;
            ContinueOldForm = LocalizationResources.ContinueOldForm;

            MissingSignature = LocalizationResources.MissingSignature;

            Lowest = LocalizationResources.Lowest;
            Low = LocalizationResources.Low;
            Normal = LocalizationResources.Normal;
            High = LocalizationResources.High;
            Highest = LocalizationResources.Highest;
            Urgent = LocalizationResources.Urgent;

            Apply = LocalizationResources.Apply;

            CopiedToClipboard = LocalizationResources.CopiedToClipboard;

            InTableRow = LocalizationResources.InTableRow;
            Undefined = LocalizationResources.Undefined;

            KitItemMustBeScanned = LocalizationResources.KitItemMustBeScanned;

            ChangesWillBeSavedSoon = LocalizationResources.ChangesWillBeSavedSoon;
            ChangesWillBeSavedLater = LocalizationResources.ChangesWillBeSavedLater;

            InternetConnectionRequired = LocalizationResources.InternetConnectionRequired;



            WarningQuantityShouldBeBetween = LocalizationResources.WarningQuantityShouldBeBetween;

            ExpirationDateHasExpired = LocalizationResources.ExpirationDateHasExpired;

            MeterNotFound = LocalizationResources.MeterNotFound;
            NewMeter = LocalizationResources.NewMeter;
            MeterWasReplaced = LocalizationResources.MeterWasReplaced;

            Main = LocalizationResources.Main;

            Files = LocalizationResources.Files;

            Email2 = LocalizationResources.Email2;
            JobTitle = LocalizationResources.JobTitle;
            BusinessPhone = LocalizationResources.BusinessPhone;
            MobilePhone = LocalizationResources.MobilePhone;

            Contactinfo = LocalizationResources.Contactinfo;

            Success = LocalizationResources.Success;

            // The meter result texts follow the DorviNorResult naming. Keep them grouped with their
            // keys so a new result code gets a text in every language.
            DorviNorResultIncorrectSerialNumber = LocalizationResources.DorviNorResultIncorrectSerialNumber;
            DorviNorResultNoSerialPortAvailable = LocalizationResources.DorviNorResultNoSerialPortAvailable;
            DorviNorResultDeviceNotImplemented = LocalizationResources.DorviNorResultDeviceNotImplemented;
            DorviNorResultCommunicationTypeNotImplemented = LocalizationResources.DorviNorResultCommunicationTypeNotImplemented;
            DorviNorResultUnexpectedError = LocalizationResources.DorviNorResultUnexpectedError;
            DorviNorResultNotConnected = LocalizationResources.DorviNorResultNotConnected;
            DorviNorResultInvalidTableType = LocalizationResources.DorviNorResultInvalidTableType;
            DorviNorResultReadingDataError = LocalizationResources.DorviNorResultReadingDataError;
            DorviNorResultUpdatingTableError = LocalizationResources.DorviNorResultUpdatingTableError;
            DorviNorResultUnableToConnect = LocalizationResources.DorviNorResultUnableToConnect;

            // The three DorviNorReading texts and the two Meter texts after them are not
            // DorviNorResult names, so the grouping note above does not cover them. Each reads the
            // property of its own name.
            DorviNorReadingDone = LocalizationResources.DorviNorReadingDone;
            DorviNorReadingSuccessful = LocalizationResources.DorviNorReadingSuccessful;
            DorviNorReadingFailure = LocalizationResources.DorviNorReadingFailure;
            MeterNotRead = LocalizationResources.MeterNotRead;
            MeterAlreadyRead = LocalizationResources.MeterAlreadyRead;

            BluetoothPermissionMustBeGiven = LocalizationResources.BluetoothPermissionMustBeGiven;
            BluetoothMustOnForForm = LocalizationResources.BluetoothMustOnForForm;

            TaskPackageIsntInRange = LocalizationResources.TaskPackageIsntInRange;

            WouldYouLikeToDeleteAllRows = LocalizationResources.WouldYouLikeToDeleteAllRows;


            DeleteTable = LocalizationResources.DeleteTable;

            Reverse = LocalizationResources.Reverse;

            MetersInBuildingNotRead = LocalizationResources.MetersInBuildingNotRead;
            AddressMetersReadingProgress = LocalizationResources.AddressMetersReadingProgress;
            TaskMeters = LocalizationResources.TaskMeters;
            ShowAll = LocalizationResources.ShowAll;
            HideSentMeters = LocalizationResources.HideSentMeters;
            IsThisNewMeter = LocalizationResources.IsThisNewMeter;
            EnterExistingMeter = LocalizationResources.EnterExistingMeter;
            MeterNotExistTryAgain = LocalizationResources.MeterNotExistTryAgain;

            ContractorName = LocalizationResources.ContractorName;

            Tickets = LocalizationResources.Tickets;
            AdditionalEntities = LocalizationResources.AdditionalEntities;
            TicketInfo = LocalizationResources.TicketInfo;

            // KitItemsWereNotScanned and ItemMustBeScanned are distinct from KitItemMustBeScanned,
            // which is assigned earlier, and each has its own property.
            KitItemsWereNotScanned = LocalizationResources.KitItemsWereNotScanned;
            ItemMustBeScanned = LocalizationResources.ItemMustBeScanned;
            TaskUnlockedByAdmin = LocalizationResources.TaskUnlockedByAdmin;
            WarninCannotCloseTask = LocalizationResources.WarninCannotCloseTask;
            // Warning is the last field assigned. When Initialize returns normally, each field
            // assigned in it holds its text for the chosen culture. A newly declared field with no
            // assignment here stays null from the first run, or keeps its earlier value after a
            // reload, so each new field needs a line in this method.
            Warning = LocalizationResources.Warning;
        }
    }
}
