using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using Xamarin.Forms;
using Task = System.Threading.Tasks.Task;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// Page model of the sent entries: the outbox items queued or sent (drafts are not listed, nor
    /// the app's own messages such as its location, which have no text to show), newest first. Items still waiting are sent again on request; the ones the server has are
    /// deleted all at once.
    /// </summary>
    public class SentEntriesPageModel : BasePageModel
    {
        private readonly IOutboxService _outboxService;
        private readonly IOutboxRepository _outboxRepository;
        private readonly Action _afterRefreshList;

        private List<OutboxItem> _outboxItems;
        public List<OutboxItem> OutboxItems
        {
            get => _outboxItems;
            set
            {
                if (Equals(_outboxItems, value))
                {
                    return;
                }
                _outboxItems = value;
                OnPropertyChanged();
            }
        }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                if (_isRefreshing == value)
                {
                    return;
                }
                _isRefreshing = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Pulling the list sends what is waiting and reloads it.
        /// </summary>
        public ICommand RefreshCommand => new Command(async () =>
        {
            IsRefreshing = true;
            await SendOutboxItemsAsync();
            IsRefreshing = false;
        });

        public SentEntriesPageModel(Action afterRefreshList)
        {
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            _outboxRepository = IOCContainer.Container.Resolve<IOutboxRepository>();
            _afterRefreshList = afterRefreshList;
            RefreshOutboxItemsList();
        }

        public void RefreshOutboxItemsList()
        {
            OutboxItems = _outboxRepository.FindAllWithoutChildren(o => o.Status != OutboxItemStatus.InProgress)
                .Where(o => !string.IsNullOrEmpty(o.DisplayRow1) || !string.IsNullOrEmpty(o.DisplayRow2) || !string.IsNullOrEmpty(o.DisplayRow3))
                .OrderByDescending(o => o.AppTime).ToList();
            _afterRefreshList?.Invoke();
        }

        public async void SendOutboxItems()
        {
            await SendOutboxItemsAsync();
        }

        private async Task SendOutboxItemsAsync()
        {
            if (!_outboxService.IsRunning())
            {
                await Task.Run(() => _outboxService.SendAllOutboxItemsToServer());
            }
            Device.BeginInvokeOnMainThread(RefreshOutboxItemsList);
        }

        /// <summary>
        /// An entry the server has not acknowledged yet is sent again.
        /// </summary>
        public async Task OnOutboxItemClick(OutboxItem outboxItem)
        {
            if (outboxItem.Status == OutboxItemStatus.AckFromServer)
            {
                return;
            }
            MyUtils.Toast(Config.IsOfflineMode ? Strings.EntryWillBeSentLater : Strings.EntryWillBeSentSoon);
            await SendOutboxItemsAsync();
        }

        /// <summary>
        /// Deletes, once confirmed, every entry the server has; entries still waiting stay.
        /// </summary>
        public async Task DeleteAll()
        {
            if (!await MyUtils.ConfirmAsync(Strings.AreYouSureYouWantToDeleteAllSentForms, Strings.Attention, Strings.Yes, Strings.No))
            {
                return;
            }

            OutboxItems?.Where(o => o.Status == OutboxItemStatus.Sent || o.Status == OutboxItemStatus.AckFromServer)
                .ToList().ForEach(o => _outboxService.Delete(o.Guid));
            RefreshOutboxItemsList();
        }
    }
}
