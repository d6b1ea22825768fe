/*
 * Shows a pull-to-refresh list of active mobile devices inside a master-detail page and drives
 * that page's side menu. The constructor sets an ActiveDevicesPageModel as the binding context and
 * adds a toolbar button that fills and toggles the menu. The first OnAppearing call runs PreLoad,
 * which builds the header and list. After a refresh, the model calls back into AfterRefreshList.
 * Tapping a device loads that device's actions into the side menu and opens it, and losing the
 * parent notifies the model once.
 */
using EldaVio.Pages.Cells;
using EldaVio.Pages.MasterDetailPages;
using EldaVio.Pages.Views;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using StyleKit = EldaVio.Shared.Globals.StyleKit;
using Strings = EldaVio.Globals.Strings;
using Logger = EldaVio.Globals.Logger;

namespace EldaVio.Pages
{
    public class ActiveDevicesPage : ContentPage
    {
        /// <summary>
        /// Holds the last tapped item so the list can scroll it back to the center the next time
        /// the page appears.
        /// </summary>
        private object _lastSelectedItem;
        private StackLayout _layout;
        private readonly ActiveDevicesPageMasterDetail _page;
        private ListViewWithoutSeparators _list;
        /// <summary>
        /// Makes sure the model's OnPopped runs at most once, even if the parent is cleared again.
        /// </summary>
        private bool _pagePopped;
        /// <summary>
        /// Once set, later appearances skip PreLoad, so the layout is built only once.
        /// </summary>
        private bool _preLoaded;

        public ActiveDevicesPageModel PageModel
        {
            get { return BindingContext as ActiveDevicesPageModel; }

            set
            {
                // Skips assigning the same model again, which avoids resetting BindingContext and
                // raising a property-change notification for no change.
                if (Equals(PageModel, value))
                    return;
                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        private void OnPopped()
        {
            // ReSharper disable once InvertIf
            if (_pagePopped)
            {
                Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }

            _pagePopped = true;
            PageModel?.OnPopped();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // A null Parent after a parent change means the page was removed from its navigation
            // stack.
            if (Parent == null)
                OnPopped();
        }

        public ActiveDevicesPage(ActiveDevicesPageMasterDetail page)
        {
            BackgroundColor = StyleKit.Colors.WhiteGrey;
            Title = Strings.ActiveDevices;
            _page = page;
            // The model receives AfterRefreshList as its post-refresh callback, along with this
            // page's Navigation.
            PageModel = new ActiveDevicesPageModel(AfterRefreshList, Navigation);
            ToolbarItems.Add(new ToolbarItem(Strings.Menu, StyleKit.Icons.Menu, () =>
            {
                if (_page != null)
                {
                    // The menu items are reloaded only when the menu is about to open, so closing
                    // it leaves the current items in place.
                    if (!_page.IsPresented)
                    {
                        _page.SubMenuPage.ListView.ItemsSource = PageModel.GetMenuItems();
                        _page.SubMenuPage.Title = Strings.Menu;
                    }

                    _page.IsPresented = !_page.IsPresented;
                }
            }, ToolbarItemOrder.Primary));
        }


        private async Task PreLoad()
        {
            if (!_preLoaded)
            {
                await MyUtils.ExecuteActionWithProgressDialogAsync("activeDevices PreLoad", new Action(async () =>
                {
                    // The views are created through BeginInvokeOnMainThread, so they are built on
                    // the UI thread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        _list = new ListViewWithoutSeparators
                        {
                            BackgroundColor = Color.Transparent,
                            HasUnevenRows = true,
                            ItemTemplate = new DataTemplate(typeof(ActiveDeviceViewCell)),
                            ItemsSource = PageModel.ActiveDevices,
                            IsPullToRefreshEnabled = true,
                            SelectionMode = ListViewSelectionMode.None
                        };
                        // These bindings resolve against the inherited BindingContext, so refresh
                        // state and the refresh command come from PageModel.
                        _list.SetBinding(ListView.IsRefreshingProperty, nameof(PageModel.IsRefreshing));
                        _list.SetBinding(ListView.RefreshCommandProperty, nameof(PageModel.RefreshCommand));
                        var header = BuildHeader();
                        _layout = new StackLayout
                        {
                            Orientation = StackOrientation.Vertical,
                            Children = {header, _list}
                        };
                        Padding = 3;
                        Content = _layout;
                    });
                    _preLoaded = true;
                }), true);
            }
        }

        private void AfterRefreshList()
        {
            // A refresh that finishes before PreLoad has built the list has nothing to update.
            if (_list == null)
                return;

            // to force re-measurement of rows heights
            _list.HasUnevenRows = true;
            // Assigning ItemsSource again makes the list reload the model's current collection.
            _list.ItemsSource = PageModel.ActiveDevices;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await PreLoad();

            if (_lastSelectedItem != null)
                _list.ScrollTo(_lastSelectedItem, ScrollToPosition.Center, false);

            // The handler is attached on each appearance and detached in OnDisappearing, so only
            // one subscription is active at a time.
            _list.ItemTapped += List_ItemTapped;
        }

        private void List_ItemTapped(object sender, ItemTappedEventArgs args)
        {
            // Ignores a null argument and any tapped item that is not a MobileDevice.
            if (!(args?.Item is MobileDevice device))
                return;
            _lastSelectedItem = args.Item;
            if (_page != null)
            {
                _page.SubMenuPage.ListView.ItemsSource =
                    _page.ActiveDevicesPage.PageModel.GetActiveDevicesMenuItems(device);
                // The device's DisplayRow1 becomes the title of the side menu.
                _page.SubMenuPage.Title = device.DisplayRow1;
                _page.IsPresented = true;
            }
        }

        protected override void OnDisappearing()
        {
            _list.ItemTapped -= List_ItemTapped;
            base.OnDisappearing();
        }

        private StackLayout BuildHeader()
        {
            var stack = new StackLayout();
            var dateLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                FontSize = StyleKit.Font.FontSmallSize,
                TextColor = StyleKit.Colors.DimGray,
                Margin = 5,
            };
            stack.Children.Add(dateLabel);
            // Binds to PageModel.Title through the inherited context, not to the page's own Title.
            dateLabel.SetBinding(Label.TextProperty, nameof(PageModel.Title));
            return stack;
        }
    }
}
