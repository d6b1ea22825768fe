/*
 * Shows a Xamarin.Forms page bound to a LocationPageModelX1, which is built from the page's
 * navigation and optional menu items. Tapping a menu item clears the list selection and sends that
 * item's action through MessagingCenter under the submenu-click message. When the page disappears,
 * the subscriber passed to the constructor is unsubscribed from that message. When the page is
 * detached from its parent, the page model's OnPopped runs at most once, guarded by a flag.
 */
using System.Collections.Generic;
using EldaVio.PageModels;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.PageModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using EldaVio.Shared.Globals;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationX1 : ContentPage
    {
        private readonly object _subscriber;
        /// <summary>
        /// Set on the first detach, so a later detach logs an error instead of notifying the page
        /// model again.
        /// </summary>
        private bool _pagePopped;
        public LocationPageModelX1 PageModel
        {
            get => BindingContext as LocationPageModelX1;
            set {
                // Assigning the same model again skips rebinding and the change notification.
                if (Equals(PageModel, value))
                    return;

                BindingContext = value;
                OnPropertyChanged();
            }
        }

        private void OnPopped()
        {
            if (_pagePopped)
            {
                Globals.Logger.GetLogger().Error<LocationX1>($"double click: {{PoppedPage}} was ignored because it was already popped.", this);
                return;
            }

            _pagePopped = true;
            if (PageModel != null)
                PageModel.OnPopped();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // A null parent means the page has been removed from its container.
            if (Parent == null) OnPopped();
        }

        public LocationX1(object subscriber, IReadOnlyCollection<MyMenuItem> menuItems = null)
        {
            InitializeComponent();
            PageModel = new LocationPageModelX1(Navigation, menuItems);
            BindingContext = PageModel;
            _subscriber = subscriber;
        }

        private void OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs args)
        {
            (sender as SfListView).SelectedItem = null;
            MyMenuItem item = args?.ItemData as MyMenuItem;
            if (item == null)
                return;

            // Receivers get a tuple of the item's action and a null list.
            MessagingCenter.Send("", Shared.Globals.Messages.Message_OnSubMenuClick, new Tuple<Action, List<Tuple<Guid, string, bool , string>>> (item?.Action, null));
        }
        protected override void OnDisappearing()
        {
            // This must use the same sender type, argument type and message as the send, or the
            // subscription will not be removed.
            MessagingCenter.Unsubscribe<string, Tuple<Action, List<Tuple<Guid, string, bool, string>>>>(_subscriber, Shared.Globals.Messages.Message_OnSubMenuClick);
            base.OnDisappearing();
        }

        private async void BackCommand(object s, EventArgs e)
        {
            // The click effect finishes before the page model's back command runs.
            await Shared.Globals.MyUtils.ViewsClickEffect(s as Image);
            PageModel.BackCommand.Execute(null);
        }


    }
}
