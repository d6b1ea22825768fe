/*
 * Backs a bids list page by loading the bids of one list type from the bids service into a
 * bindable collection. Pull-to-refresh syncs transactions at most once every five seconds, and
 * reloads the list on the main thread only when the sync flagged bid changes in Config. Services
 * are resolved from the container at construction, and the callback passed in runs after each
 * non-null reload. Opening a bid first reports it viewed once, then fetches its work order, with a
 * loading dialog shown throughout.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Collections.ObjectModel;
using System.ComponentModel;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Autofac;
using Plugin.Connectivity.Abstractions;
using System.Windows.Input;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels.Bids
{
    public class BidsPageModel : BasePageModel
    {
        ObservableCollection<Bid> _Bids;
        bool _ListIsEmpty;
        IBidsService _bidsService;
        readonly BidsListType _bidsListType;
        ITransactionsService _transactionsService;
        IOutboxService _outboxService;
        /// <summary>
        /// Minimum gap between syncs; lastTimeUpdated starts at DateTime.MinValue, so the first
        /// pull always syncs.
        /// </summary>
        private const int RefreshIntervalInSeconds = 5;
        DateTime lastTimeUpdated;


        public ObservableCollection<Bid> Bids
        {
            get => _Bids;
            set
            {
                if (Equals(_Bids, value))
                {
                    return;
                }

                _Bids = value;
                OnPropertyChanged();
            }
        }

        public bool ListIsEmpty
        {
            get => _ListIsEmpty;
            set
            {
                if (_ListIsEmpty == value)
                {
                    return;
                }

                _ListIsEmpty = value;
                OnPropertyChanged();
            }
        }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                if (_isRefreshing == value) return;
                _isRefreshing = value;
                OnPropertyChanged();
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                // A new Command is built on every read of this property.
                return new Command(async () =>
                {
                    IsRefreshing = true;

                    try
                    {
                        // Pulls within five seconds of the last successful sync only toggle the
                        // spinner: a sync ending at 10:00:00 blocks a pull at 10:00:03 but not one
                        // at 10:00:05. A failed sync leaves the time unchanged, so the next pull
                        // retries.
                        if (MyUtils.GetCurrentDateTime() >= lastTimeUpdated + TimeSpan.FromSeconds(RefreshIntervalInSeconds))
                        {
                            await DataSync();
                            lastTimeUpdated = MyUtils.GetCurrentDateTime();
                        }
                    }
                    catch (Exception)
                    {
                        // A failed sync leaves the current list in place.
                    }

                    IsRefreshing = false;
                });
            }
        }

        private readonly Action _afterRefreshList;
        public BidsPageModel(Action afterRefreshList, BidsListType bidsListType) : base()
        {
            _afterRefreshList = afterRefreshList;
            _bidsService = EldaVio.Globals.IOCContainer.Container.Resolve<IBidsService>();
            _transactionsService = EldaVio.Globals.IOCContainer.Container.Resolve<ITransactionsService>();
            _outboxService = EldaVio.Globals.IOCContainer.Container.Resolve<IOutboxService>();
            _bidsListType = bidsListType;
            Bids = new ObservableCollection<Bid>();
        }

        public async Task<Bid> GetBidWorkOrderAsync(Bid bid)
        {
            MyUtils.ShowLoading(EldaVio.Globals.Strings.Loading);

            try
            {
                // If BidViewed not set - send to server EntryType.BidViewedByApp
                if (!bid.CheckFlags(BidFlags.BidViewed))
                {
                    var bidViewedCompletedSuccessly = await _bidsService.SendBidAsync(EntryType.BidViewedByApp, bid);
                    if (bidViewedCompletedSuccessly)
                    {
                        _bidsService.SetBidFlags(bid, BidFlags.BidViewed);
                    }
                }

                var delegateBid = await _bidsService.GetBidWorkOrderAsync(bid);

                return delegateBid;
            }
            finally
            {
                // Runs even if either await throws, so the loading dialog is always hidden.
                MyUtils.HideLoading();
            }
        }

        public void RefreshBidsList()
        {
            // Cleared first, so a null result from the service leaves an empty list and sets
            // ListIsEmpty.
            Bids.Clear();

            var bidsList = _bidsService.GetBids(_bidsListType);

            if (bidsList != null)
            {
                // A new collection replaces the old one and raises PropertyChanged for Bids. The
                // callback passed to the constructor must not be null.
                Bids = new ObservableCollection<Bid>(bidsList);

                _afterRefreshList();
            }

            if (Bids != null)
                ListIsEmpty = !Bids.Any();
        }

        public void SendOutboxItems()
        {
            if (_outboxService != null)
            {
                // Not awaited: the method returns before sending ends, and errors in the send do
                // not reach the caller.
                System.Threading.Tasks.Task.Run(() => _outboxService.SendAllOutboxItemsToServer(false));
            }
        }

        public async Task DataSync()
        {
            using (var l = MyUtils.Loading(EldaVio.Globals.Strings.Loading))
            {
                await _transactionsService.GetTransactionsAsync();

                // Set by transaction parsing. The reload is marshalled to the main thread because
                // it replaces the bound collection.
                if (Config.IsBidListChangedInTransactions)
                {
                    await MyUtils.BeginInvokeOnMainThreadAsync(() =>
                    {
                        RefreshBidsList();
                        return true;
                    });
                }
            }
        }

        public bool IsOtherBidInProgress()
        {
            // True when any bid is Pending or PendingWinnerSelection; an empty list gives false.
            return Bids.Any(bid => bid.Status == BidStatus.Pending || bid.Status == BidStatus.PendingWinnerSelection);
        }
    }
}
