/*
 * Holds the app's process-wide settings as static members of Config, read and written across the
 * app without any locking. BitArraySetBase wraps a fixed-length BitArray that can be loaded from
 * hex text, and CompanySystemModules sizes it to its module bit indexes. Setting
 * Config.CompanySystemModules runs a partial decode of that text to cache IsSyteria.
 * BuildTaskColumnsToDisplayInTasksList reads IsSyteria, so the modules string must be set before
 * the column list is built. The Check* methods test enum flag masks, and the Build* methods turn
 * group-by, ordering and display-row settings into comma-separated column lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Entries;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Interfaces;
using Serilog;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;
using Xamarin.Forms;

namespace EldaVio.Shared.Globals
{
    /// <summary>
    /// Base for fixed-length bit sets. Bits are addressed by index and can be loaded from hex text,
    /// where each pair of hex digits is one byte. Following BitArray's byte constructor, bit 0 is
    /// the lowest bit of the first byte.
    /// </summary>
    [Serializable]
    public abstract class BitArraySetBase
    {
        /// <summary>
        /// Both deserialize methods replace this with a new BitArray, so bits set earlier with
        /// SetBit do not survive a load.
        /// </summary>
        private BitArray Array { get; set; }
        /// <summary>
        /// Fixed at construction; Deserialize trims or pads the loaded bits to it, while
        /// PartiallyDeserializeAndCheckBit does not.
        /// </summary>
        private int Length { get; }

        /// <summary>
        /// The index must lie within 0 to Length-1 of the current array, or BitArray throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SetBit(int index, bool value)
        {
            Array.Set(index, value);
        }

        public bool CheckBit(int index)
        {
            return Array.Get(index);
        }

        /// <summary>
        /// True as soon as one listed bit is set, since Any stops at the first hit; an empty array
        /// gives false.
        /// </summary>
        public bool CheckAnyBit(int[] indexes)
        {
            return indexes.Any(i => CheckBit(i));
        }

        public BitArraySetBase(int length)
        {
            Array = new BitArray(length);
            Length = length;
        }

        /// <summary>
        /// Creates a bit array from a hexadecimal string
        /// and assigns it to the Array property of the current instance
        /// </summary>
        /// <param name="serializedData">A hexadecimal string</param>
        /// <returns>
        /// True if successful, and false if an exception occurred.
        /// </returns>
        public bool Deserialize(string serializedData)
        {
            try
            {
                // Two hex characters make one byte: a 10-character string gives 10 / 2.0 = 5, so
                // lastIndex is 4 and five bytes are read.
                int lastIndex = Convert.ToInt32(serializedData.Length / 2.0) - 1;
                byte[] bytes = new byte[lastIndex + 1];
                for (int i = 0; i <= lastIndex; i++)
                {
                    // A non-hex pair or a null string throws, and the catch returns false before
                    // Array is assigned, so a failed load keeps the previous bits.
                    bytes[i] = Convert.ToByte(serializedData.Substring(i * 2, 2), 16);
                }
                // Setting Length cuts or pads the bit count to this instance's size. Five bytes
                // give 40 bits, trimmed to 35 for CompanySystemModules; shorter input is padded
                // with false bits.
                Array = new BitArray(bytes)
                {
                    Length = Length
                };
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deserializes the byte of a hexadecimal string that holds the given bit
        /// into a BitArray and reads that single bit from it
        /// </summary>
        /// <param name="serializedData">A hexadecimal string</param>
        /// <returns>
        /// True, when the existing bit is enabled,
        /// False, when the bit is disabled, and also false when
        /// an exception occurred while deserializing the string.
        /// </returns>
        public bool PartiallyDeserializeAndCheckBit(string serializedData, int index)
        {
            try
            {
                // Only the byte holding the bit is decoded: index 34 gives floor(34 / 8.0) = 4, so
                // the pair at characters 8 and 9 is parsed.
                int indexBits = Convert.ToInt32(Math.Floor(index / 8.0));
                byte[] bytes = new byte[indexBits + 1];
                bytes[indexBits] = Convert.ToByte(serializedData.Substring(indexBits * 2, 2), 16);
                // The array is built from a buffer whose other bytes are zero, and it keeps its
                // 8-bits-per-byte length. After this call Array holds only that one byte, and
                // CheckBit on indexes in other bytes reads false.
                Array = new BitArray(bytes);
                // Index 34 is bit 34 − 32 = 2 of byte 4, counted from the lowest bit. A string too
                // short to hold that byte makes Substring throw, and the catch turns that into
                // false.
                return Array.Get(index);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    [Serializable]
    public class CompanySystemModules : BitArraySetBase
    {
        /// <summary>
        /// Values are bit positions in the modules string; Last is one past the highest and sets
        /// the array length, so bits 0 to 34 are addressable.
        /// </summary>
        public enum ModuleBitIndex
        {
            FormEntries = 32,
            DralevoInstallation = 33,
            SYTERIAInstallation = 34,
            Last = 35
        }

        public CompanySystemModules()
            : base((int)ModuleBitIndex.Last)
        {
        }

        public bool PartiallyDeserializeAndCheckModule(string serializedData, ModuleBitIndex m)
            => PartiallyDeserializeAndCheckBit(serializedData, (int)m);
    }

    /// <summary>
    /// Static settings shared by every page and service. Members are plain static fields or
    /// properties, and most hold their type's default until assigned.
    /// </summary>
    public static class Config
    {
        public static int TransactionsToDownloadTotal = 0;
        public static int TransactionsToDownloadParsed = 0;
        public static int TransactionsToDownloadParsedForLog = 0;

        public static bool IsConfigFromServer = false;

        public static bool IsTaskListChangedInTransactions = false;
        public static bool IsFormListChangedInTransactions = false;
        public static bool IsBidListChangedInTransactions = false;
        public static bool IsSentEntriesListChangedInTransactions = false;

        /// <summary>
        /// The download batch size starts at this default; TransactionsToDownloadMax is 16 × 20 =
        /// 320.
        /// </summary>
        public static int DEFAULT_TransactionsToDownload = 20;
        public static readonly int TransactionsToDownloadMax = 16 * 20;
        public static int TransactionsToDownload = DEFAULT_TransactionsToDownload;
        public static int MaxSequentialCounterValuesAllowedToCache = 50;
        public static bool IsSendingEntriesInTasks = false;
        public static readonly int NumOfTasksToLoad = 30;

        public static int MaxMinutesAgePictureFromGallery { get; set; }

        public static string Language { get; set; }
        public static string Version { get; set; }
        public static string LastVersion { get; set; }
        public static string Manufacturer { get; set; }
        public static string Device { get; set; }
        public static string Release { get; set; }

        public static string Culture { get; set; }
        public static bool IsRTL { get; set; } = false;

        public static string UniqueID { get; set; }
        public static string ConfigData { get; set; }
        public static string MyCMID { get; set; }
        public static string TaskRouteJobGuid { get; set; }
        public static string ServerCMID { get; set; }
        public static string CompanyName { get; set; }
        public static string MdGUID { get; set; }
        public static long GMTOffset { get; set; }
        public static long ServerTimeUTC { get; set; }
        public static DateTime DeviceUpTimeBase { get; set; }
        public static long CatalogUpdateInterval { get; set; }

        public static string EmployeeNumber { get; set; }
        public static string EmployeeName { get; set; }
        public static Guid EmployeeGuid { get; set; }
        public static Guid GroupGuid { get; set; }
        public static UserType UserType { get; set; }
        public static Permissions Permissions { get; set; }
        public static Permissions2 Permissions2 { get; set; }
        public static Permissions3 Permissions3 { get; set; }
        public static Permissions4 Permissions4 { get; set; }
        public static Permissions5 Permissions5 { get; set; }
        public static bool IsUseBusyStatus = false;

        public static EntryType? AutoOpenTaskEntry { get; set; }
        public static string NavigateOption { get; set; }
        public static int NumberOfTasksToDisplay { get; set; }
        public static string TasksOrderBy { get; set; }
        public static string TasksInitialGroupBy { get; set; }
        public static string TasksForDisplayColumns { get; set; }
        public static string PoisForDisplayColumns { get; set; }
        public static int BeaconsSendingIntervalSeconds { get; set; } = 30;
        public static int ServerUpdateFrequency { get; set; }
        public static int GPSDelay { get; set; }

        public static int CapturedImageHeight { get; set; }
        public static int CapturedImageWidth { get; set; }

        public static int SignatureImageHeight { get; set; }
        public static int SignatureImageWidth { get; set; }

        public static SystemModules SystemModules { get; set; }
        public static CatalogPermissions CatalogPermissions { get; set; }
        public static int MaxDiscount { get; set; }
        public static AppState AppState { get; set; }

        public static bool IsLogDebugLevel { get; set; }
        public static bool IsWarningBeforeSendingTaskOn { get; set; }
        public static bool IsWarningBeforeSendingFormOn { get; set; }

        public static bool MobileAppRequiresOTExtension { get; set; }

        public static string EmergencyCallCenter { get; set; }
        public static string MapsBaseUrl { get; set; }

        public static List<string> TaskUserDataLabels { get; set; }
        public static List<string> TaskUserDataArrayForGroupBy { get; set; }
        public static List<string> PoiUserDataLabels { get; set; }
        public static List<string> PoiContactUserDataLabels { get; set; }
        public static List<string> OrderUserDataLabels { get; set; }
        public static List<string> WorkOrderUserDataLabels { get; set; }
        public static List<string> BidUserDataLabels { get; set; }

        public static List<string> TaskEntries { get; set; }
        public static List<string> TaskStatuses { get; set; }
        public static List<string> BidStatuses { get; set; }

        public static List<string> DistributionNoTaskFormCodes { get; set; }

        public static List<string> CatalogItemDisplayRows { get; set; }
        public static List<string> TaskDisplayRows { get; set; }
        public static List<string> TaskSentEntryDisplayCustomization { get; set; }
        public static List<string> FormSentEntryDisplayCustomization { get; set; }
        public static List<string> AttendanceSentEntryDisplayCustomization { get; set; }
        public static List<string> BidSentEntryDisplayCustomization { get; set; }

        public static List<Point> HomePois { get; set; }

        public static List<string> BidDisplayRows { get; set; }
        public static List<string> PoiInfoDisplayArrayList { get; set; }
        public static List<string> TaskInfoDisplayArrayList { get; set; }
        public static List<string> BidInfoDisplayArrayList { get; set; }

        public static List<string> RequireParentPoisList { get; set; }

        /// <summary>
        /// Backing value for IsOfflineMode. The compare in the setter keeps a repeated assignment
        /// of the same value from logging or messaging again.
        /// </summary>
        private static bool _isOfflineMode = false;

        public static bool IsOfflineMode
        {
            get => _isOfflineMode;
            set
            {
                if (value == _isOfflineMode)
                    return;

                _isOfflineMode = value;
                // Logging and the message run on a thread-pool task, so the setter returns at once
                // and subscribers may get the message after later changes. The message always
                // carries true, so subscribers read IsOfflineMode for the new state.
                System.Threading.Tasks.Task.Run(() =>
                {
                    EldaVio.Globals.Logger.GetLogger().Information("Is Offline:{IsOffline}", value);

                    MessagingCenter.Send("", Messages.Message_IsOnlineTrigger, true);
                });
            }
        }

        public static List<string> TasksRejected;
        public static List<string> TasksApproved;

        public static bool IsNeedToDisplayLocationPermission = true;
        public static bool IsNeedToDisplayLocationAlwaysPermission = false;

        public static Provider Provider { get; set; }

        public static int ServerProtocol { get; set; }

        public static long LastTransactionID { get; set; }

        public static PoiType LastPoiSearchPageSelectedTypes { get; set; }

        public static long LastTimeTransactionsUpdated { get; set; }
        public static long LastTimeTransactionsUpdatedDay { get; set; }

        public static Guid turnMobileAppOffOutboxItemID { get; set; }

        public static bool Authenticated { get; set; } = true;

        public static EntryType LastAttendanceEntry { get; set; }

        public static StartupScreenType LastStartupScreenType { get; set; }

        public static FontSizeType LastFontSizeType { get; set; }

        public static BusyStatus BusyStatus { get; set; }

        public static string LastLoginEmployeeNumber { get; set; }
        public static string LastLoginEmployeePassword { get; set; }

        public static Dictionary<EntryType, BusyStatus> FreeBusyStatusRules { get; set; }

        public static Dictionary<TaskStatus, DisplayInMobile> DisplayInMobileRules { get; set; }

        public static Dictionary<EntryType, RequireSendingFormOptions> RequireSendingFormOptions { get; set; }

        public static double ProhibitClockInClockOutRadius { get; set; }
        public static double ProhibitClockInClockOutWithinRadiusFromHomePoi { get; set; }
        public static PoiType ProhibitClockInClockOutRadiusPoiTypeMask { get; set; }
        public static double RequireCustomerSelectionRadius { get; set; }
        public static FilterTasksByDate FilterTasksByDateParameter { get; set; }
        public static TaskStatus FilterTasksByStatusParameter { get; set; }
        public static int FilterActiveDevicesByTimeParameter { get; set; }
        public static string GroupTasksByLevel1 { get; set; }
        public static string GroupTasksByLevel2 { get; set; }

        public static string AttendanceReportUrl { get; set; }
        public static string AttendanceReportUserName { get; set; }
        public static string AttendanceReportPassword { get; set; }

        /// <summary>
        /// Raw hex text of the company module bits; assigning it through the property also
        /// refreshes the cached IsSyteria.
        /// </summary>
        private static string _companySystemModules;

        /// <summary>
        /// Setting the string also recomputes IsSyteria from bit 34, so IsSyteria must not be read
        /// before this is set; null or empty clears it.
        /// </summary>
        public static string CompanySystemModules
        {
            get => _companySystemModules;
            set
            {
                _companySystemModules = value;
                if (!string.IsNullOrEmpty(_companySystemModules))
                {
                    // A new instance is used only for this partial decode. Bit 34 sits in the
                    // fifth byte, so a string under 10 characters gives false through the caught
                    // exception.
                    _IsSyteria = new CompanySystemModules().PartiallyDeserializeAndCheckModule(_companySystemModules, EldaVio.Shared.Globals.CompanySystemModules.ModuleBitIndex.SYTERIAInstallation);
                    return;
                }
                _IsSyteria = false;
            }
        }

        /// <summary>
        /// Cached so reading IsSyteria costs no parsing; it changes only through the
        /// CompanySystemModules setter.
        /// </summary>
        private static bool _IsSyteria = false;
        public static bool IsSyteria => _IsSyteria;


        public static string SyteriaLastBuildingVisited { get; set; }

        public const string WhatsappClick2ChatBaseUrl = "https://wa.me/[NUMBER]?text=[TEXT]";

        public static HashSet<int> ClientAutoSelectTasksAfterPartialSyncWhileSendingForMultipleTasksEntryTypesCustomization { get; set; }
        public static string DisplayFormIfTaskNotFound { get; set; }
        public static Dictionary<string, int> EntriesMultipleTasksSelectionLimits { get; set; }
        public static readonly int NumOfCharsInRow = 40;
        public static readonly int NumOfCharsInTasksRow = 30;
        public static readonly int NumOfCharsInTasksEditRow = 15;
        /// <summary>
        /// Stays Size.Zero until assigned, so readers must allow for a zero size.
        /// </summary>
        public static Size ScreenSize = Size.Zero;

        /// <summary>
        /// The AND is non-zero when any one flag of the argument is also set in SystemModules, so a
        /// combined mask passes if just one of its flags is present. An empty mask gives false.
        /// </summary>
        public static bool CheckSystemModules(SystemModules systemModuleToCheck)
        {
            return (SystemModules & systemModuleToCheck) > 0;
        }

        public static bool CheckCatalogPermissions(CatalogPermissions catalogPermissions)
        {
            return (CatalogPermissions & catalogPermissions) > 0;
        }

        /// <summary>
        /// Uses the same any-flag rule against Permissions; the numbered variants below apply it to
        /// Permissions2 through Permissions5.
        /// </summary>
        public static bool CheckPermissions(Permissions permissionToCheck)
        {
            return (Permissions & permissionToCheck) > 0;
        }

        public static bool CheckPermissions2(Permissions2 permissionToCheck)
        {
            return (Permissions2 & permissionToCheck) > 0;
        }

        public static bool CheckPermissions3(Permissions3 permissionToCheck)
        {
            return (Permissions3 & permissionToCheck) > 0;
        }

        public static bool CheckPermissions4(Permissions4 permissionToCheck)
        {
            return (Permissions4 & permissionToCheck) > 0;
        }

        public static bool CheckPermissions5(Permissions5 permissionToCheck)
        {
            return (Permissions5 & permissionToCheck) > 0;
        }

        public static string StringCustomizationsJsonStr { get; set; }
        public static Dictionary<string, string> StringCustomizations { get; set; }

        /// <summary>
        /// Builds TasksForDisplayColumns from a fixed base column list, then group-by columns, the
        /// IsSyteria flag columns, the ordering columns and every bracketed field named in
        /// TaskDisplayRows, with duplicates removed. TasksOrderBy and TaskDisplayRows must be set,
        /// or this throws. TaskUserDataArrayForGroupBy must also be set when a group-by value is a
        /// user-data label.
        /// </summary>
        public static void BuildTaskColumnsToDisplayInTasksList()
        {
            string userDataColumnsToDisplay = "";
            string flagColumnsToDisplay = "";

            //Groupby
            if (!string.IsNullOrEmpty(GroupTasksByLevel1))
            {
                // Level 1 assigns and level 2 appends, so with both set the level-1 column comes
                // first.
                if (GroupTasksByLevel1.Equals(GroupTaskByString.CustomerName))
                {
                    userDataColumnsToDisplay = "CustomerName,";
                }
                else if (GroupTasksByLevel1.Equals(GroupTaskByString.WorkOrder))
                {
                    userDataColumnsToDisplay = "WorkOrderID,";
                }
                else if (!GroupTasksByLevel1.Equals(GroupTaskByString.TaskType))
                {
                    var indexInData = TaskUserDataArrayForGroupBy.IndexOf(GroupTasksByLevel1);
                    if (indexInData != -1)
                    {
                        // Positions in the label list are 0-based but Data columns are 1-based, so
                        // a label at index 2 becomes Data3. A label not in the list adds no
                        // column.
                        userDataColumnsToDisplay = $"Data{indexInData + 1},";
                    }
                }
            }
            if (!string.IsNullOrEmpty(GroupTasksByLevel2))
            {
                if (GroupTasksByLevel2.Equals(GroupTaskByString.CustomerName))
                {
                    userDataColumnsToDisplay += "CustomerName,";
                }
                else if (GroupTasksByLevel2.Equals(GroupTaskByString.WorkOrder))
                {
                    userDataColumnsToDisplay += "WorkOrderID,";
                }
                else if (!GroupTasksByLevel2.Equals(GroupTaskByString.TaskType))
                {
                    var indexInData = TaskUserDataArrayForGroupBy.IndexOf(GroupTasksByLevel2);
                    if (indexInData != -1)
                    {
                        if (!string.IsNullOrEmpty(userDataColumnsToDisplay))
                        {
                            userDataColumnsToDisplay += $"Data{indexInData + 1},";
                        }
                        else
                        {
                            userDataColumnsToDisplay = $"Data{indexInData + 1},";
                        }
                    }
                }
            }



            // Reflects the last CompanySystemModules assignment. These fixed Data columns follow
            // the group-by columns.
            if (IsSyteria)
            {
                flagColumnsToDisplay += "Data13,";
                flagColumnsToDisplay += "Data14,";
                flagColumnsToDisplay += "Data23,";
                flagColumnsToDisplay += "Data24,";
                flagColumnsToDisplay += "Data37,";
            }

            // Sort names are mapped to loaded columns, so ResolvePriority sorts by Priority and
            // TaskTypeName by TaskTypeGuid.
            string tasksOrderBy = TasksOrderBy.Replace("ResolvePriority", "Priority").Replace("TaskTypeName", "TaskTypeGuid");

            //task options needed for filter/sorting
            List<String> optionsForFilterSorting = Regex.Matches(string.Join(",", TaskDisplayRows)
                .Replace("Category", "TaskTypeGuid")
                .Replace("CoordinationPhone2", "Phone2")
                .Replace("CoordinationPhone", "Phone1")
                .Replace("TaskNum", "Number"), @"\[([^]]*)\]")
                .Cast<Match>().Select(x => x.Groups[1].Value).ToList();

            // Each part ends with a comma or is joined by commas, so one Split gives all tokens.
            // Distinct keeps first occurrences in order, so Priority from the base list and again
            // from the ordering appears once. Consecutive commas leave empty tokens, which
            // collapse into a single empty entry.
            IEnumerable<string> list = ("Guid,Number,Latitude,Longitude,Priority,PointOfInterestGuid,TaskTypeGuid,Status,Description,StartDate,DueDate,WorkOrderID," + userDataColumnsToDisplay +
                                  flagColumnsToDisplay + tasksOrderBy + "," + string.Join(",", optionsForFilterSorting)).Split(',').Distinct();

            TasksForDisplayColumns = string.Join(",", list);
        }

        /// <summary>
        /// Builds PoisForDisplayColumns from a fixed field list that does not depend on any
        /// setting.
        /// </summary>
        public static void BuildPoiColumnsToDisplayInTasksList()
        {
            IEnumerable<string> list = ("Guid,Name,X,Y,Type,CustomerNumber,LayerGuid,IsPrivate".Split(',')).Distinct();

            PoisForDisplayColumns = string.Join(",", list);
        }

        /// <summary>
        /// Maps a status to its display name by a fixed position in TaskStatuses; Closed, for
        /// example, reads TaskStatuses[6]. The list must follow this order and hold at least 20
        /// names before the later statuses are asked for. A status not listed returns an empty
        /// string.
        /// </summary>
        public static string GetStatusName(TaskStatus taskStatus)
        {
            switch (taskStatus)
            {
                case TaskStatus.Draft: return TaskStatuses[0];
                case TaskStatus.New: return TaskStatuses[1];
                case TaskStatus.SMSSent: return TaskStatuses[2];
                case TaskStatus.Acknowledged: return TaskStatuses[3];
                case TaskStatus.InProgress: return TaskStatuses[4];
                case TaskStatus.Suspended: return TaskStatuses[5];
                case TaskStatus.Closed: return TaskStatuses[6];
                case TaskStatus.Canceled: return TaskStatuses[7];
                case TaskStatus.NotDone: return TaskStatuses[8];
                case TaskStatus.EnRoute: return TaskStatuses[9];
                case TaskStatus.Loading: return TaskStatuses[10];
                case TaskStatus.Unloading: return TaskStatuses[11];
                case TaskStatus.Decline: return TaskStatuses[12];
                case TaskStatus.Arrived: return TaskStatuses[13];
                case TaskStatus.ReadyForReview: return TaskStatuses[14];
                case TaskStatus.ReadyForApproval: return TaskStatuses[15];
                case TaskStatus.Custom1: return TaskStatuses[16];
                case TaskStatus.Custom2: return TaskStatuses[17];
                case TaskStatus.Custom3: return TaskStatuses[18];
                case TaskStatus.Custom4: return TaskStatuses[19];
                default: return "";
            }
        }

        /// <summary>
        /// Starts as an empty set, so callers can add or test membership without a null check.
        /// </summary>
        public static HashSet<Guid> ClientAllowDownloadTaskGuids { get; set; } = new HashSet<Guid>();

        /// <summary>
        /// The 24L makes the product long: 86,400,000 ms. Day60InMillis is 60 times that,
        /// 5,184,000,000, which would not fit in an int.
        /// </summary>
        public static readonly long Day1InMillis = 24L * 60 * 60 * 1000;
        public static readonly long Day60InMillis = 60 * Day1InMillis;

        /// <summary>
        /// Upper bound for the rows a web-service answer may add to a table field.
        /// </summary>
        public static readonly int MaxRows = 100;

        /// <summary>
        /// Set for the metering installation; it switches on the meter fields (Data37 to Data40),
        /// the meter search and the group totals of the task list.
        /// </summary>
        public static bool IsIec { get; set; }

        /// <summary>
        /// An entry asked for before a sync, done once the sync ends: true opens the task found by
        /// the searched code, false the form named by DisplayFormIfTaskNotFound.
        /// </summary>
        public static bool? PerformPermission1EntryAfterSync { get; set; }

        /// <summary>
        /// Whether the server listed the action in its sequence of actions for this device. No
        /// sequence is sent to this app, so the check is logged and no action is in it.
        /// </summary>
        public static bool CheckAndLogActionFromServerSequentialOrder(ActionsFromServerCommand command)
        {
            // Logged at debug level, with the command passed as the Command template value.
            EldaVio.Globals.Logger.GetLogger().Debug("Action from server {Command} is not in the server's sequence", command);
            return false;
        }
    }
}
