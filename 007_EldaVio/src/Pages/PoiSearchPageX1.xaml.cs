/*
 * Code-behind for a modal POI search page that builds a PoiSearchPageModel, binds to it and
 * forwards list taps, search buttons, filter toggles and the back button to it. A MessagingCenter
 * subscription waits for a selected Poi, pops the modal and, in some cases, rebroadcasts it as a
 * customer selection. The page model gets MessageingCenterUnsubscribe so it can drop that
 * subscription itself.
 */
using EldaVio.GlobalsX.UserControls;
using EldaVio.Shared.DALs;
using EldaVio.Shared.DataModels.CustomModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Flows;
using EldaVio.Shared.PageModels;
using System;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Timer = System.Threading.Timer;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PoiSearchPageX1
    {
        /// <summary>
        /// True from construction until the first OnAppearing finishes, so the single-result
        /// auto-tap can only happen on first show.
        /// </summary>
        private bool _inInitProcess;
        private readonly bool _isLimitToPoiCustomerNumber;
        private bool _pagePopped;

        private PoiSearchPageModel PageModel { get; }

        public PoiSearchPageX1(bool onlyPoisWithLocation, PoiType typeMask, double radius = 0, string limitToPoiCustomerNumber = null, bool canChangeFilter = false, bool filterByRequireParentPois = false, bool isAttendance = false)
        {
            InitializeComponent();

            _inInitProcess = true;
            _isLimitToPoiCustomerNumber = !string.IsNullOrEmpty(limitToPoiCustomerNumber);

            PageModel = new PoiSearchPageModel(onlyPoisWithLocation, Navigation, typeMask, limitToPoiCustomerNumber, radius, canChangeFilter, MessageingCenterUnsubscribe, filterByRequireParentPois, isAttendance);
            this.BindingContext = PageModel;

            MessagingCenter.Subscribe<string, Poi>(this, Messages.Message_AfterPoiSelected, async (s, poi) =>
            {
                // Unsubscribing before the awaited pop means later messages are not delivered to
                // this handler.
                MessagingCenter.Unsubscribe<string, Poi>(this, Messages.Message_AfterPoiSelected);

                await MyUtils.NavigationPopModalAsync(Navigation);
                // The customer message is sent for Customer, DistributionCenter or POI masks, or
                // when the radius mask is zero and either punch-in or punch-out requires a
                // customer.
                if (typeMask.HasFlag(PoiType.Customer) || typeMask.HasFlag(PoiType.DistributionCenter) || typeMask.HasFlag(PoiType.POI)
                    || (Config.ProhibitClockInClockOutRadiusPoiTypeMask == 0 && (Config.CheckPermissions2(Permissions2.RequireCustomerOnPunchIn) || Config.CheckPermissions2(Permissions2.RequireCustomerOnPunchOut))))
                {
                    MessagingCenter.Send(string.Empty, Messages.Message_AfterCustomerSelected, poi);
                }
            });
        }

        private void OnPopped()
        {
            // A repeated call is logged and ignored, so PageModel.OnPopped runs at most once.
            if (_pagePopped)
            {
                Globals.Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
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

            // Losing its parent means the page was removed from navigation.
            if (Parent == null)
            {
                OnPopped();
            }
        }

        private async void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection lets the same row be tapped again; disabling the list blocks
            // more taps until the page model finishes.
            ListViewParentPois.SelectedItem = null;
            ListViewParentPois.IsEnabled = false;

            await PageModel.OnItemTapped(e.Item as PoiLayer);

            ListViewParentPois.IsEnabled = true;
        }

        private void ButtonGlobalSearch_OnClicked(object sender, EventArgs e)
        {
            PageModel.OnButtonSearchClick(false);
        }

        private void ButtonPrivateSearch_OnClicked(object sender, EventArgs e)
        {
            PageModel.OnButtonSearchClick(true);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true stops the default back navigation; BackCommand handles it instead.
            PageModel.BackCommand.Execute(null);
            return true;
        }

        public void MessageingCenterUnsubscribe()
        {
            MessagingCenter.Unsubscribe<string, Poi>(this, Messages.Message_AfterPoiSelected);
        }

        private void POIFilter_OnToggled(object sender, ToggledEventArgs e)
        {
            PageModel.SaveLastPoiSearchPageSelectedTypes();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // With a customer number limit and exactly one shown layer, that layer is tapped
            // automatically on first appearance.
            if (_inInitProcess && _isLimitToPoiCustomerNumber && PageModel.DisplayPoiLayers != null && PageModel.DisplayPoiLayers.Count == 1)
            {
                PageModel.OnItemTapped(PageModel.DisplayPoiLayers[0]);
            }

            _inInitProcess = false;
        }
    }
}
