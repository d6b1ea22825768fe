/*
 * Fourth permission bit set with the same int pattern. It covers NotTaskDistribution task actions,
 * review views, multiple entries, attendance reports and duplicate-entry warnings, quantity-only
 * catalog lists, custom entries, and clock in and out.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum Permissions4
    {
        None = 0,
        ViewRescheduleTaskRequest = 1,
        /// <summary>
        /// The NotTaskDistribution action bits are 4, 8, 16, 128 and 256, not one contiguous run.
        /// </summary>
        NotTaskDistributionCloseTask = 4,
        NotTaskDistributionSuspendTask = 8,
        NotTaskDistributionNotDoneTask = 16,
        ViewReadyForReview = 32,
        AllowTasksMultiEntries = 64,
        NotTaskDistributionConfirmTask = 128,
        NotTaskDistributionEnRouteTask = 256,
        AllowViewCustomerVisits = 512,
        ViewUnassignedTask = 1024,
        BrowsePOIList = 2048,
        CustomAttendanceReport = 4096,
        ViewAttendanceReport = 8192,
        HideReadyForReviewAndReadyForApprovalOnTaskList = 32768,
        AutoOpenNextTaskEntry = 65536,
        WarnWhenSendingSecondAbsenceEntryOnSameDay = 131072,
        WarnWhenSendingSecondAttendanceEntryForSameCustomerOnSameDay = 262144,
        SendMultipleEntryForMultipleSelectedTasks = 524288,
        AddCatalogItemsToEntriesInQuantityOnlyScreen = 1048576,
        RequireCatalogItemsOnTaskStart = 2097152,
        AutoOpenScanInLoadingTaskEntry = 4194304,
        /// <summary>
        /// Custom1 to Custom4 are bits 23, 24, 26 and 27, not consecutive, so a mask for all four
        /// is 8388608 + 16777216 + 67108864 + 134217728 = 226492416.
        /// </summary>
        ViewTaskEntryCustom1 = 8388608,
        ViewTaskEntryCustom2 = 16777216,
        ViewTaskEntryCustom3 = 67108864,
        ViewTaskEntryCustom4 = 134217728,
        AllowDeletingCatalogItemsInQuantityOnlyListFromWholeList = 268435456,
        /// <summary>
        /// ViewClockIn and ViewClockOut take bits 29 and 30, the top positive bits of an int.
        /// </summary>
        ViewClockIn = 536870912,
        ViewClockOut = 1073741824,
    }
}
