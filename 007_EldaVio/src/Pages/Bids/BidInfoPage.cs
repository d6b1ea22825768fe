/*
 * Shows one bid as a list of info items under a header bar whose buttons let the user go back,
 * accept, reject or conditionally accept the bid. The constructor builds a BidInfoPageModel and
 * then calls Init, which calls CreateHeader to create the header buttons before setting their
 * images and commands from permissions and the model. Each decision button asks the model to find
 * a form or send the entry, and closes the modal page when that succeeds. The list's tap and hold
 * handlers are attached only while the page is on screen.
 */
using System;
using EldaVio.Globals;
using EldaVio.Pages.Cells;
using EldaVio.Shared.Enums;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using EldaVio.Pages.Views;

namespace EldaVio.Pages.Bids
{
    class BidInfoPage : ContentPage
    {
        #region +++ members +++

        /// <summary>
        /// Created in Init from the model's BidInfoItems; the tap and hold handlers are attached to
        /// it in OnAppearing.
        /// </summary>
        SfListView _list;
        StackLayout _pageContent;
        StackLayout _header;
        ButtonWithNoShadow _imgBack;
        ButtonWithNoShadow _imgBlank;
        ButtonWithNoShadow _imgAccept;
        ButtonWithNoShadow _imgReject;
        ButtonWithNoShadow _imgConditionAccept;
        Image _titleDivider;
        Label _lblTitle;
        #endregion

        #region +++ properties +++

        /// <summary>
        /// Typed view of BindingContext; a read returns null if the context holds anything other
        /// than a BidInfoPageModel.
        /// </summary>
        public BidInfoPageModel PageModel
        {
            get => BindingContext as BidInfoPageModel;
            set
            {
                // Skips assigning the same model again, so bindings are not reset and no change
                // notification fires.
                if (Equals(PageModel, value))
                    return;

                BindingContext = value;
                // With no argument, the caller's member name is used, so listeners see a change of
                // PageModel.
                OnPropertyChanged();
            }
        }

        #endregion

        #region +++ event handlers +++

        void OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Ignores taps on anything that is not an InfoItem, including a null event.
            var item = e?.ItemData as InfoItem;
            if (item == null)
                return;

            // Clearing the selection drops the tap highlight, and the list stays disabled while
            // the item's action runs so a second tap cannot start it again.
            _list.SelectedItem = null;
            _list.IsEnabled = false;
            // Only blank and more-info rows act on a tap; other row types just clear the
            // selection.
            if (item?.Type == InfoItemType.BlankCell || item?.Type == InfoItemType.MoreInfo)
            {
                item.Action1?.Invoke();
            }

            _list = sender as SfListView;
            _list.IsEnabled = true;
        }

        void OnItemHold(object sender, ItemHoldingEventArgs e)
        {
            var item = e?.ItemData as InfoItem;
            if (item == null)
                return;

            _list.SelectedItem = null;
            _list.IsEnabled = false;
            // A long press runs the item's second action, whatever the item type, if it has one.
            item.Action2?.Invoke();
            _list.IsEnabled = true;
        }

        #endregion

        #region +++ views +++

        public BidInfoPage(Bid bid, bool isOtherBidInProgress)
        {
            BackgroundColor = StyleKit.Colors.WhiteGrey;
            // Set before Init because CreateHeader copies Title into the header label.
            Title = Strings.BidInfo;

            // The model gets this page's Navigation so it can open forms and close the page.
            PageModel = new BidInfoPageModel(Navigation, bid, isOtherBidInProgress);
            FlowDirection = Config.IsRTL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

            Init();
        }

        void Init()
        {
            var dataTemplateSelector = new InfoDataTemplateSelector();

            _list = new SfListView
            {
                BackgroundColor = Color.Transparent,
                ItemsSource = PageModel.BidInfoItems,
                AutoFitMode = AutoFitMode.DynamicHeight,
                ItemTemplate = dataTemplateSelector
            };

            // Must run before the button setup below, since CreateHeader is what creates
            // _imgAccept, _imgReject and _imgConditionAccept.
            _header = CreateHeader();
            _titleDivider = new Xamarin.Forms.Image { HorizontalOptions = LayoutOptions.CenterAndExpand, Source = StyleKit.Icons.Divider };

            _pageContent = new StackLayout
            {
                Children =
                {
                    _header,
                    _titleDivider,
                    _list
                }
            };
            // Without model approval or permission, a button shows the blank icon and gets no
            // command, but it keeps its slot in the header.
            if (PageModel.DisplayAcceptBid())
            {
                _imgAccept.Image = StyleKit.Icons.Checkmark;
                _imgAccept.Command = new Command(() =>
                {
                    // Disabled at once to block repeat taps while the async entry is handled; on
                    // success the page is popped, otherwise the button is enabled again.
                    _imgAccept.IsEnabled = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (await PageModel.FindFormAndDisplayOrSendEntryWithoutForm(EntryType.AcceptBid))
                            await PageModel.NavigationPopModalAsync(Navigation);
                        else
                        {
                            if(_imgAccept != null)
                                _imgAccept.IsEnabled = true;
                        }
                    });
                 
                });
            }
            else
            {
                _imgAccept.Image = StyleKit.Icons.Blank;
            }

            // Reject and conditional accept depend only on permission flags, while accept is
            // decided by the model.
            if (Config.CheckPermissions3(Permissions3.ViewRejectBid))
            {
                _imgReject.Image = StyleKit.Icons.Cross;
                _imgReject.Command = new Command(() => {
                    _imgReject.IsEnabled = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (await PageModel.FindFormAndDisplayOrSendEntryWithoutForm(EntryType.RejectBid))
                            await PageModel.NavigationPopModalAsync(Navigation);
                        else
                        {
                            if(_imgReject != null)
                                _imgReject.IsEnabled = true;
                        }
                    });
                });
            }
            else
            {
                _imgReject.Image = StyleKit.Icons.Blank;
            }

            if (Config.CheckPermissions5(Permissions5.ViewConditionallyAcceptBid))
            {
                _imgConditionAccept.Image = StyleKit.Icons.ConditionAccept;
                _imgConditionAccept.Command = new Command(() => {
                    _imgConditionAccept.IsEnabled = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (await PageModel.FindFormAndDisplayOrSendEntryWithoutForm(EntryType.ConditionallyAcceptBid))
                            await PageModel.NavigationPopModalAsync(Navigation);
                        else
                        {
                            if(_imgConditionAccept != null)
                                _imgConditionAccept.IsEnabled = true;
                        }
                    });
                });
            }
            else
            {
                _imgConditionAccept.Image = StyleKit.Icons.Blank;
            }

            // OnPlatform's arguments are iOS, Android and Windows Phone, so only iOS gets 20 units
            // of top padding.
            Padding = new Thickness(5, Device.OnPlatform<int>(20, 0, 0), 5, 0);

            Content = _pageContent;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Handlers are added on appearing and removed on disappearing so they are not attached
            // twice when the page shows again.
            _list.ItemTapped += OnItemTapped;
            _list.ItemHolding += OnItemHold;
        }

        protected override void OnDisappearing()
        {
            _list.ItemTapped -= OnItemTapped;
            _list.ItemHolding -= OnItemHold;
            base.OnDisappearing();
        }

        StackLayout CreateHeader()
        {
            _imgBack = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Image = StyleKit.Icons.ArrowLeft,
                Command = new Command(async () => {
                    // Disabled so repeat taps cannot pop the page twice; it is not re-enabled
                    // because the page closes.
                    _imgBack.IsEnabled = false;
                    await PageModel.NavigationPopModalAsync(Navigation);
                })
            };

            // The decision buttons get their image and command later in Init; here only their size
            // and placement are set.
            _imgAccept = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.EndAndExpand,
            };

            _imgReject = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                Margin = new Thickness(0,0,10,0),
            };

            _imgConditionAccept = new ButtonWithNoShadow
            {
                WidthRequest = 30,
            };

            _lblTitle = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.HeaderFontSize,
                FontAttributes = FontAttributes.Bold,
                Text = Title,
                XAlign = TextAlignment.Center,
                WidthRequest = 300,

            };

            // A button showing the blank icon and given no command, used as a spacer in the header
            // row.
            _imgBlank = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                Image = StyleKit.Icons.Blank
            };
            // When the model says the user cannot report, the header holds only back, title and
            // spacer, and the decision buttons are left out of the layout.
            if (!PageModel.CanReportAcceptOrReject())
            {
                // EndAndExpand pushes the spacer to the far end of the row, opposite the back
                // button.
                _imgBlank.HorizontalOptions = LayoutOptions.EndAndExpand;
                return new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(5, 0),
                    Children =
                    {
                        _imgBack,
                        _lblTitle,
                        _imgBlank
                    }
                };
            
            }
            return new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(5, 0),
                Children =
                {
                    _imgBack,
                    _imgBlank,
                    _lblTitle,
                    _imgReject,
                    _imgAccept,
                    _imgConditionAccept
                },

            };
        }

        #endregion
    }
}
