/*
 * Shows a work order's info items as a list under a header row (back arrow, title, blank spacer)
 * and a divider image. The layout is built on the first appearance by PreLoad, and the _preLoaded
 * flag makes later appearances reuse it. The tap handler is attached on each appearance and
 * detached on each disappearance, so it is subscribed at most once at a time. When the page loses
 * its parent, the page model's OnPopped is called once, and any later removal is logged and
 * ignored.
 */
using System;
using Xamarin.Forms;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Pages
{
    class WorkOrderInfoPage : ContentPage
    {
        private ListViewWithoutSeparators _list;
        private StackLayout _pageContent;
        private StackLayout _header;
        private ButtonWithNoShadow _imgBack;
        private ButtonWithNoShadow _imgBlank;
        private Image _titleDivider;
        private Label _lblTitle;

        /// <summary>
        /// Set on the first pop so the page model's OnPopped runs at most once for this page.
        /// </summary>
        private bool _pagePopped;
        private bool _preLoaded;
        public WorkOrderInfoPageModel PageModel
        {
            get => BindingContext as WorkOrderInfoPageModel;
            set
            {
                // Skips reassigning the same model, which avoids a redundant BindingContext change
                // and property notification.
                if (Equals(PageModel, value)) return;
                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }
        private void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            var infoItem = args.Item as InfoItem;

            // Clears the selection so the row does not stay highlighted and can be tapped again,
            // and disables the list while the item's action runs synchronously.
            _list.SelectedItem = null;
            _list.IsEnabled = false;

            // Only MoreInfo items do anything; other item types, and taps on objects that are not
            // InfoItem (null after the cast), are ignored.
            if (infoItem?.Type == InfoItemType.MoreInfo)
            {
                infoItem.Action1?.Invoke();
            }

            _list.IsEnabled = true;
        }
        private void OnPopped()
        {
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
            // A null Parent means the page has been removed from its navigation container, so this
            // is treated as the pop.
            if (Parent == null)
            {
                OnPopped();
            }
        }

        public WorkOrderInfoPage(WorkOrder workOrder) : base()
        {
            BackgroundColor = StyleKit.Colors.White;
            Title = Strings.WorkOrderInfo;
            // The model is created here, so PreLoad can bind the list to WorkOrderInfoItems when
            // the page first appears.
            PageModel = new WorkOrderInfoPageModel(Navigation, workOrder);
            FlowDirection = Config.IsRTL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }

        private void SetIphoneXPadding()
        {
        }

        private void PreLoad()
        {
            // The layout is built once per page instance; later appearances keep the existing
            // controls and their state.
            if (!_preLoaded)
            {
                SetIphoneXPadding();

                var templateSelector = new InfoDataTemplateSelector();
                _list = new ListViewWithoutSeparators
                {
                    BackgroundColor = Color.Transparent,
                    ItemsSource = PageModel.WorkOrderInfoItems,
                    HasUnevenRows = true,
                    ItemTemplate = templateSelector

                };

                _header = CreateHeader();

                _titleDivider = new Image
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Source = StyleKit.Icons.Divider
                };

                _pageContent = new StackLayout
                {
                    Children =
                {
                    _header,
                    _titleDivider,
                    _list,
                }
                };

                // Device.OnPlatform takes the iOS, Android and Windows Phone values in that order,
                // so only iOS gets 20 units of top padding.
                Padding = new Thickness(5, Device.OnPlatform(20, 0, 0), 5, 0);
                Content = _pageContent;

                _preLoaded = true;
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            PreLoad();
            // Subscribed after PreLoad because _list exists only from then on.
            _list.ItemTapped += OnItemTapped;
        }

        protected override void OnDisappearing()
        {
            // _list is still null if the page disappears before it ever appeared.
            if (_list != null)
            {
                _list.ItemTapped -= OnItemTapped;
            }
            base.OnDisappearing();
        }

        private StackLayout CreateHeader()
        {
            _imgBack = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Image = StyleKit.Icons.ArrowLeft,
                Command = new Command(async () =>
                {
                    // Disabling the button before the await stops a second tap from starting
                    // another pop, and this code never enables it again.
                    _imgBack.IsEnabled = false;
                    await PageModel.NavigationPopModalAsync(Navigation);
                })
            };

            // Title is copied once, so a later change to Title does not update this label.
            _lblTitle = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.HeaderFontSize,
                FontAttributes = FontAttributes.Bold,
                Text = Title,
                XAlign = TextAlignment.Center,
                WidthRequest = 300
            };

            // An empty button with the same width as the back arrow balances the row, which keeps
            // the title centred.
            _imgBlank = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Image = StyleKit.Icons.Blank
            };

            return new StackLayout
            {
                Padding = new Thickness(5, 0),
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    _imgBack,
                    _lblTitle,
                    _imgBlank
                }
            };
        }
    }
}
