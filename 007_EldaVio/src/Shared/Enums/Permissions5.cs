/*
 * Fifth permission set. Unlike the others its underlying type is long, so bits above 30 can be
 * added without turning negative, and values must be stored and compared as 64-bit.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum Permissions5 : long
    {
        None = 0L,
        ViewCustomerVisitsOnlyForSameResourceGroup = 1L,
        /// <summary>
        /// The NotTaskDistribution custom entry bits run 2, 4, 8 and 16 for Custom1 to Custom4.
        /// </summary>
        NotTaskDistributionTaskEntryCustom1 = 2L,
        NotTaskDistributionTaskEntryCustom2 = 4L,
        NotTaskDistributionTaskEntryCustom3 = 8L,
        NotTaskDistributionTaskEntryCustom4 = 16L,
        LimitMultipleTaskSelectionByEntry = 32L,
        ViewConditionallyAcceptBid = 64L,
        AllowManualSearchInQuantityOnlyList = 256L,
    }
}
