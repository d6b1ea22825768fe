/*
 * Pairs ActiveDevicesPage as the detail with a SubMenuPage drawer whose items come from that
 * page's model. Tapping an item runs its action and closes the drawer, except for items that open
 * a submenu. Closing the drawer reloads the main menu items. While the page is on screen, a
 * MessagingCenter message swaps the drawer's items for the filter-by-date submenu.
 */
using EldaVio.Pages.Menus;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Pages.Menus;
using Xamarin.Forms;

namespace EldaVio.Pages.MasterDetailPages
{
    public class ActiveDevicesPageMasterDetail : MasterDetailPage
    {
        public ActiveDevicesPage ActiveDevicesPage { get; }
        public SubMenuPage SubMenuPage { get; }

        public ActiveDevicesPageMasterDetail()
        {
            Title = Globals.Strings.ActiveDevices;

            // The detail page receives this master-detail page as a reference to it.
            ActiveDevicesPage = new ActiveDevicesPage(this);

            SubMenuPage = new SubMenuPage(
                subscriber: this,
                title: Globals.Strings.Menu,
                isAttendance: false);
            SubMenuPage.ListView.ItemsSource = ActiveDevicesPage.PageModel.GetMenuItems();

            SubMenuPage.ListView.ItemTapped += (sender, args) =>
            {
                var menuItem = args.Item as MyMenuItem;
                if (menuItem != null)
                {
                    // Items that open a submenu leave the drawer open so the new item list stays
                    // visible.
                    if (!menuItem.NeedToDisplaySubMenu)
                    {
                        IsPresented = false;
                    }

                    menuItem.Action();
                }
            };

            Master = SubMenuPage;
            Detail = ActiveDevicesPage;

            // The menu icon is set only on Windows.
            if (Device.OS == TargetPlatform.Windows)
                Master.Icon = StyleKit.Icons.Menu;

            IsPresentedChanged += TasksPageMasterDetail_IsPresentedChanged;
        }

        private void TasksPageMasterDetail_IsPresentedChanged(object sender, System.EventArgs e)
        {
            // Reloading on close means the next time the drawer opens it shows the main menu, not
            // a leftover submenu.
            if (!IsPresented)
            {
                SubMenuPage.ListView.ItemsSource = ActiveDevicesPage.PageModel.GetMenuItems();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The subscription lasts only while the page is visible; OnDisappearing unsubscribes
            // with the same subscriber value and message, and both must match for the removal to
            // take effect.
            MessagingCenter.Subscribe<string>(
                subscriber: "",
                message: Messages.Message_ShowFilterByDateSubMenu,
                callback: (s) =>
                {
                    SubMenuPage.ListView.ItemsSource = ActiveDevicesPage.PageModel.ShowFilterByDateSubMenu();
                });
        }

        protected override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<string>(
                subscriber: "",
                message: Messages.Message_ShowFilterByDateSubMenu);

            base.OnDisappearing();
        }
    }
}
