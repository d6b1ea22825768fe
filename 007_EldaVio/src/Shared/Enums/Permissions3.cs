/*
 * Third permission bit set with the same int pattern. It covers task ordering and assignment,
 * gallery pictures, bid acceptance rules, automatic opening of entries and scanning, and the start
 * and end views for shifts.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum Permissions3
    {
        None = 0,
        ReorderTasks = 1,
        ViewManagedEmployeesTasks = 2,
        SelfAssignOfUnassignedTasks = 4,
        AddHistoricAttendanceEntries = 8,
        AllowAddPictureFromGallery = 16,
        /// <summary>
        /// Loading and Unloading sit on neighbouring bits, 32 and 64.
        /// </summary>
        ViewTaskLoading = 32,
        ViewTaskUnloading = 64,
        RequireTaskEntriesToFollowOrderInRoute = 128,
        /// <summary>
        /// Start and end views come in neighbouring pairs: OnCall 256 and 512, Trip 1024 and 2048,
        /// and further down OfficeWork, Break and Absent.
        /// </summary>
        ViewOnCallStart = 256,
        ViewOnCallEnd = 512,
        ViewTripStart = 1024,
        ViewTripEnd = 2048,
        ViewUnassignedTasksOnlyOfAssociatedDistributionAreas = 4096,
        AutoOpenScanTask = 8192,
        AutoOpenCloseTaskEntry = 16384,
        AutoScanInCloseTaskEntry = 32768,
        OpenSavedFormForTaskEntry = 65536,
        AutoOpenScanInCloseTaskEntryAllowSync = 131072,
        ViewTaskDecline = 262144,
        /// <summary>
        /// The bid permissions are spread out: ViewAcceptBid 524288, ViewRejectBid 1048576,
        /// CanAcceptBidOnlyWhenFree 4194304 and CanAcceptBidWhileAnotherBidIsInProgress 536870912.
        /// </summary>
        ViewAcceptBid = 524288,
        ViewRejectBid = 1048576,
        ViewArrivedToTask = 2097152,
        CanAcceptBidOnlyWhenFree = 4194304,
        ViewOfficeWorkStart = 8388608,
        ViewOfficeWorkEnd = 16777216,
        ViewBreakStart = 33554432,
        ViewBreakEnd = 67108864,
        ViewAbsentStart = 134217728,
        ViewAbsentEnd = 268435456,
        CanAcceptBidWhileAnotherBidIsInProgress = 536870912,
        BrowseCatalog = 1073741824,
    }
}
