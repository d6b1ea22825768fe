/*
 * Bid bits that can be combined; each named value is its own bit, and None is 0.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum BidFlags
    {
        None = 0,
        SendSms = 1,
        BidReceivedByApplication = 2,
        BidViewed = 4,
    }
}
