/*
 * Bid states. From New upward each value is a separate power of two, while Won and Pending are
 * negative.
 */
namespace EldaVio.Shared.Enums
{
    public enum BidStatus
    {
        Won = -2,
        Pending = -1,
        New = 1,
        InProgress = 2,
        Closed = 4,
        Expired = 8,
        Canceled = 16,
        Rejected = 32,
        JobCanceled = 64,
        PendingWinnerSelection = 128,
    }
}
