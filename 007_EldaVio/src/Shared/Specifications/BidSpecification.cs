using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter Bids.
    /// </summary>
    public class BidSpecification
    {
        /// <summary>
        /// Filters Bids by Guid.
        /// </summary>
        /// <param name="guid">The guid.</param>
        public static Expression<Func<Bid, bool>> GuidIs(Guid guid)
        {
            return bid => bid.Guid.Equals(guid);
        }

        /// <summary>
        /// Filters Bids by Status.
        /// </summary>
        public static Expression<Func<Bid, bool>> IsOpen()
        {
            // Uses the non-short-circuit | operator on booleans; a bid is open when its status is
            // any one of these four values.
            return bid => bid.Status == BidStatus.New | bid.Status == BidStatus.InProgress | bid.Status == BidStatus.Pending | bid.Status == BidStatus.PendingWinnerSelection;
        }

        /// <summary>
        /// Filters Bids by Status.
        /// </summary>
        public static Expression<Func<Bid, bool>> IsWon()
        {
            return bid => bid.Status == BidStatus.Won;
        }

        /// <summary>
        /// Filters Bids by Status.
        /// </summary>
        public static Expression<Func<Bid, bool>> IsNotOpenOrWon()
        {
            // Excludes the four open statuses and Won, so IsOpen, IsWon and this filter split
            // every bid into three disjoint groups.
            return bid => !(bid.Status == BidStatus.New | bid.Status == BidStatus.InProgress | bid.Status == BidStatus.Pending | bid.Status == BidStatus.PendingWinnerSelection | bid.Status == BidStatus.Won);
        }
    }
}
