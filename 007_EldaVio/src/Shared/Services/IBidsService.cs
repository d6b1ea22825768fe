/*
 * Bid operations: list bids by list type, set a bid's status or flags, and asynchronously send a
 * bid as an entry type or load its work order. The BidFlags argument can hold several bits
 * combined.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services
{
    public interface IBidsService
    {
        List<Bid> GetBids(BidsListType bidsListType);

        void SetBidStatus(Bid bid, BidStatus bidStatus);

        Task<bool> SendBidAsync(EntryType entryType, Bid bid);

        Task<Bid> GetBidWorkOrderAsync(Bid bid);

        void SetBidFlags(Bid bid, BidFlags flag);
    }
}
