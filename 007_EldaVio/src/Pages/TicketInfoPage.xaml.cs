/*
 * Shows a ticket's info items in a Syncfusion list, bound to a TicketInfoPageModel built from the
 * ticket and the navigation. A tap runs an item's Action1 and a hold runs its Action2, with the
 * selection cleared and the list disabled while the action runs. Back presses go to the model's
 * BackCommand, and detaching from the parent tells the model once that the page was popped.
 */
using Syncfusion.ListView.XForms;

using EldaVio.Effects;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TicketInfoPage : ContentPage
    {
        #region Members

        /// <summary>
        /// Set on the first detach so PageModel.OnPopped runs at most once; later detaches are only
        /// logged.
        /// </summary>
        private bool _pagePopped;

        #endregion

        private TicketInfoPageModel PageModel { get; }

        public TicketInfoPage(Ticket ticket, INavigation navigation)
        {
            InitializeComponent();

            PageModel = new TicketInfoPageModel(ticket, navigation);

            BindingContext = PageModel;
        }

        /// <summary>
        /// Works like OnItemTapped but runs Action2; items that are not InfoItem are ignored.
        /// </summary>
        private void OnItemHold(object sender, ItemHoldingEventArgs e)
        {
            var item = e?.ItemData as InfoItem;
            if (item == null)
            {
                return;
            }

            _ = e.ItemData;
            ListViewTickets.SelectedItem = null;
            // Blocks further taps and holds while the action runs synchronously.
            ListViewTickets.IsEnabled = false;

            item.Action2?.Invoke();

            ListViewTickets.IsEnabled = true;
        }

        private void OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            var item = e?.ItemData as InfoItem;
            if (item == null)
            {
                return;
            }

            _ = e.ItemData;
            ListViewTickets.SelectedItem = null;
            ListViewTickets.IsEnabled = false;

            item.Action1?.Invoke();

            ListViewTickets.IsEnabled = true;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true suppresses the default back navigation, leaving it to BackCommand.
            PageModel.BackCommand.Execute(null);
            return true;
        }

        private void OnPopped()
        {
            if (_pagePopped)
            {
                Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }

            _pagePopped = true;

            if (PageModel != null)
            {
                PageModel.OnPopped();
            }
        }


        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null Parent means the page was removed from its container.
            if (Parent == null)
            {
                OnPopped();
            }
        }
    }
}
