/*
 * View model for a ticket info modal: it shows the ticket's title and number and builds a bindable
 * list of info items. The constructor resolves IPoisService from the container and fills the list
 * once: first the ticket's own point of interest, then a label followed by one entry per
 * additional customer. Tapping an item with a POI pushes a PoiInfoPageX1 modal, and BackCommand
 * pops this modal.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
    public class TicketInfoPageModel : BasePageModel
    {
        private Ticket _ticket;
        private readonly INavigation _navigation;
        private readonly IPoisService _poisService;

        private ObservableCollection<InfoItem> _ticketInfoItems;
        public ObservableCollection<InfoItem> TicketInfoItems
        {
            get => _ticketInfoItems;
            set
            {
                // The setter raises a change only when a different collection instance, or null,
                // is assigned.
                if (Equals(_ticketInfoItems, value))
                {
                    return;
                }

                _ticketInfoItems = value;
                OnPropertyChanged();
            }
        }

        private string _ticketTitle;
        public string TicketTitle
        {
            get => _ticketTitle;
            set
            {
                if (string.Equals(_ticketTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                _ticketTitle = value;
                OnPropertyChanged();
            }
        }

        private string _ticketNumber;
        public string TicketNumber
        {
            get => _ticketNumber;
            set
            {
                if (string.Equals(_ticketNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _ticketNumber = value;
                OnPropertyChanged();
            }
        }

        public ICommand BackCommand
        {
            // Each read builds a new Command, and CanPopPage decides whether back navigation is
            // allowed.
            get => new Command(
               execute: async () =>
               {
                   await NavigationPopModalAsync(_navigation);
               },
               canExecute: () =>
               {
                   return CanPopPage();
               }
           );
        }

        public TicketInfoPageModel(Ticket ticket, INavigation navigation)
        {
            _ticket = ticket;
            _navigation = navigation;
            _poisService = IOCContainer.Container.Resolve<IPoisService>();

            // Title and number are read from the ticket right away, so the constructor expects a
            // non-null ticket.
            this.TicketTitle = _ticket.Title;
            this.TicketNumber = _ticket.TicketNumber.ToString();

            InitializeTicketInfoCollection(_ticket);
        }

        private async void InitializeTicketInfoCollection(Ticket ticket)
        {
            // The empty collection is assigned before the null check, so a binding always receives
            // a list, even an empty one.
            TicketInfoItems = new ObservableCollection<InfoItem>();

            if (ticket is null) return;

            Poi ticketsPoi = _poisService.GetPoi(ticket.PoiGuid);
            if (ticketsPoi != null)
            {
                TicketInfoItems.Add(new InfoItem(InfoItemType.MoreInfo, ticketsPoi.Name, ticketsPoi.Address, async () => { await _navigation.PushModalAsync(new PoiInfoPageX1(ticketsPoi)); }));
            }

            // The label is added only when there is at least one additional customer.
            if (ticket.TicketAdditionalCustomers?.Any() == true)
            {
                TicketInfoItems.Add(new InfoItem(InfoItemType.Label, Strings.AdditionalEntities));
                foreach (var customer in ticket.TicketAdditionalCustomers)
                {
                    // A missing number or name shows as an empty string. A customer without a Poi
                    // gets no tap action.
                    TicketInfoItems.Add(new InfoItem(InfoItemType.MoreInfo, customer?.Poi?.CustomerNumber ?? "", customer?.Poi?.Name ?? "", customer.Poi != null ? async () => { await _navigation.PushModalAsync(new PoiInfoPageX1(customer.Poi)); } : null));
                }
            }
        }
    }
}
