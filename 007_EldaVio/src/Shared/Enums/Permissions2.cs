/*
 * Second permission bit set with the same int pattern. It covers punch-in and punch-out rules,
 * location rules for entries, which absence kinds are visible, forms, private catalog stock, task
 * grouping and offline work.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum Permissions2
    {
        None = 0,
        /// <summary>
        /// Requirements come in in/out or task/attendance pairs on neighbouring bits: 1 and 2 here,
        /// 32 and 64 for customers, and 256 and 512 for location.
        /// </summary>
        RequireAdditionalInfoOnPunchIn = 1,
        RequireAdditionalInfoOnPunchOut = 2,
        DisplayTaskEntryOptionsInOrder = 8,
        ProhibitTaskStartStopCloseEnrouteIfAnotherTaskIsInProgress = 16,
        RequireCustomerOnPunchIn = 32,
        RequireCustomerOnPunchOut = 64,
        RequireLocationOnTaskEntries = 256,
        RequireLocationOnAttendanceEntries = 512,
        /// <summary>
        /// The View values from 1024 to 262144, bits 10 to 18, each show one absence or report
        /// kind.
        /// </summary>
        ViewVacation = 1024,
        ViewMilitaryReserveDuty = 2048,
        ViewSickness = 4096,
        ViewOnCall = 8192,
        ViewAmountSold = 16384,
        ViewTraining = 32768,
        ViewChildSickness = 65536,
        ViewFloatingHoliday = 131072,
        ViewUnusualEvent = 262144,
        ViewUnpublishedForms = 524288,
        FillForms = 1048576,
        UpdatePrivateCatalogUnitsInStockWhenSendingEntry = 2097152,
        PreventNegativePrivateCatalogUnitsInStockWhenSendingEntry = 4194304,
        AllowTaskListGrouping = 8388608,
        /// <summary>
        /// These warning bits, 16777216 and 33554432, pair with the location requirements at 256
        /// and 512; each warning bit has its own value, separate from its requirement.
        /// </summary>
        WarnWhenNoLocationOnTaskEntries = 16777216,
        WarnWhenNoLocationOnAttendanceEntries = 33554432,
        RequireCustomerOnAddTask = 67108864,
        ViewTaskFormFill = 134217728,
        AllowWorkingInOfflineMode = 268435456,
        RequireLoginToClient = 536870912,
        ViewEnrouteToTask = 1073741824,
    }
}
