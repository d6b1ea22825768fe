using SQLite;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// One setting of the app, stored under its key. Key is the primary key, so InsertOrReplace
    /// with a key that exists overwrites its value. The Key_* constants name the settings the app
    /// keeps.
    /// </summary>
    public class KeyValuePair
    {
        public const string Key_AttendanceCoupleAlert = "AttendanceCoupleAlert";
        public const string Key_AttendanceSingleAlert = "AttendanceSingleAlert";
        public const string Key_CompanyName = "CompanyName";
        public const string Key_CompanySystemModules = "CompanySystemModules";
        public const string Key_Config = "Config";
        public const string Key_EmployeeGuid = "EmployeeGuid";
        public const string Key_EmployeeName = "EmployeeName";
        public const string Key_FilterActiveDevicesByTimeParameter = "FilterActiveDevicesByTimeParameter";
        public const string Key_FilterTasksByDateParameter = "FilterTasksByDateParameter";
        public const string Key_FilterTasksByStatusParameter = "FilterTasksByStatusParameter";
        public const string Key_GroupTasksByLevel1 = "GroupTasksByLevel1";
        public const string Key_GroupTasksByLevel2 = "GroupTasksByLevel2";
        public const string Key_InTheMiddleOfDownloadTransactions = "InTheMiddleOfDownloadTransactions";
        public const string Key_InvitationNumber = "InvitationNumber";
        public const string Key_IsShowReadyForReview = "IsShowReadyForReview";
        public const string Key_IsWarningBeforeSendingFormOn = "IsWarningBeforeSendingFormOn";
        public const string Key_IsWarningBeforeSendingTaskOn = "IsWarningBeforeSendingTaskOn";
        public const string Key_LastAckTransactionID = "LastAckTransactionID";
        public const string Key_LastAttendanceEntry = "LastAttendanceEntry";
        public const string Key_LastEmployeeNumber = "LastEmployeeNumber";
        public const string Key_LastEmployeePassword = "LastEmployeePassword";
        public const string Key_LastPoiSearchPageSelectedTypes = "LastPoiSearchPageSelectedTypes";
        public const string Key_LastStartupScreenType = "LastStartupScreenType";
        public const string Key_LastTimeTransactionsUpdated = "LastTimeTransactionsUpdated";
        public const string Key_LastTimeTransactionsUpdatedDay = "LastTimeTransactionsUpdatedDay";
        public const string Key_LastTransactionID = "LastTransactionID";
        public const string Key_LastVersion = "LastVersion";
        public const string Key_ProviderLastTimeRefreshURLs = "ProviderLastTimeRefreshURLs";
        public const string Key_ProviderLogo = "ProviderLogo";
        public const string Key_ProviderName = "ProviderName";
        public const string Key_ProviderSendSMSNumber = "ProviderSendSMSNumber";
        public const string Key_ProviderURL = "ProviderURL";
        public const string Key_ProviderURL2 = "ProviderURL2";
        public const string Key_ServerProtocol = "ServerProtocol";
        public const string Key_TurnMobileAppOffOutboxItemID = "TurnMobileAppOffOutboxItemID";
        public const string Key_UniqueID = "UniqueID";

        [PrimaryKey]
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
