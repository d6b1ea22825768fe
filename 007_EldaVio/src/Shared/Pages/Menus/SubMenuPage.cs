/*
 * Shows a list of MyMenuItem rows and forwards each tap through MessagingCenter as
 * Message_OnSubMenuClick, carrying the item's Action and the employees currently held by
 * SubMenuPageModel. The visual tree is built in OnAppearing and dropped in OnDisappearing; only
 * the ListView survives between appearances. When the title is visible, a header gives a back
 * button that pops the modal page and a toolbar button that can open an employee picker whose
 * result replaces the selected employees. On disappearing, the page removes the
 * Message_OnSubMenuClick subscription of the caller-supplied subscriber, unless the employee
 * picker flow asked to keep it.
 */
using System;
using System.Collections.Generic;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Globals;
using EldaVio.Shared.PageModels;
using Xamarin.Forms;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Xamarin.Forms.Xaml;

namespace EldaVio.Shared.Pages.Menus
{
    public class SubMenuPage : ContentPage
    {
        private ListViewWithoutSeparators _listView;
        /// <summary>
        /// The setter raises PropertyChanged only when a different instance is assigned.
        /// </summary>
        public ListViewWithoutSeparators ListView
        {
            get { return _listView; }
            set
            {
                if (Equals(_listView, value))
                {
                    return;
                }

                _listView = value;
                OnPropertyChanged(nameof(ListView));
            }
        }

        private StackLayout _header;
        private StackLayout _pageContent;
        private Image _titleDivider;
        private ButtonWithNoShadow _imgBack;
        private ButtonWithNoShadow _imgToolbar;
        private Label _lblTitle;
        private Label _lblLastAttendance;
        private readonly bool _isTitleVisible;
        private readonly bool _isAttendance;
        private readonly FileImageSource _toolBarIconImageSource;
        /// <summary>
        /// The page never subscribes this object itself; it only removes this object's
        /// Message_OnSubMenuClick subscription in OnDisappearing.
        /// </summary>
        private readonly object _subscriber;
        /// <summary>
        /// Set just before the employee picker opens, so the next OnDisappearing keeps the
        /// subscription once; OnDisappearing always resets it to false afterwards.
        /// </summary>
        private bool _keepSubscriptionToSubMenuClick;

        /// <summary>
        /// Stored as the BindingContext, so the getter returns null if the BindingContext holds
        /// some other type.
        /// </summary>
        public SubMenuPageModel PageModel
        {
            get { return BindingContext as SubMenuPageModel; }
            set
            {
                if (Equals(PageModel, value))
                {
                    return;
                }

                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        /// <summary>
        /// PageModel is created first, from the page's Navigation and the optional
        /// selectedEmployees, which may be null. With menuItems null, ItemsSource stays unset and
        /// the list is empty.
        /// </summary>
        public SubMenuPage(object subscriber, string title, bool isAttendance, IReadOnlyCollection<MyMenuItem> menuItems = null, bool isTitleVisible = true, FileImageSource toolBarIconImageSource = null, List<Tuple<Guid, string, bool, string>> selectedEmployees = null)
        {
            _keepSubscriptionToSubMenuClick = false;
            PageModel = new SubMenuPageModel(Navigation, selectedEmployees);
            // Without an icon the toolbar button shows Blank, and its command then does nothing,
            // because it only acts for the UsersWhite icon.
            _toolBarIconImageSource = toolBarIconImageSource ?? StyleKit.Icons.Blank;
            BackgroundColor = StyleKit.Colors.WhiteGrey;
            _subscriber = subscriber;
            _isTitleVisible = isTitleVisible;
            _isAttendance = isAttendance;
            Title = title;
            ListView = new ListViewWithoutSeparators
            {
                BackgroundColor = Color.Transparent,
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(typeof(IconOneRowViewCell))
            };
            if (menuItems != null)
            {
                ListView.ItemsSource = menuItems;
            }
        }

        /// <summary>
        /// The message's sender is an empty string. If the tapped item is not a MyMenuItem, the
        /// Action sent is null, but the message still goes out.
        /// </summary>
        private void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            var clickedObject = args.Item as MyMenuItem;
            // SelectedEmployees is read at tap time, so a picker result that arrived after the
            // page was built is included.
            MessagingCenter.Send(string.Empty, Messages.Message_OnSubMenuClick, new Tuple<Action, List<Tuple<Guid, string, bool, string>>>(clickedObject?.Action, PageModel.SelectedEmployees));
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Attached on every appearance and detached in OnDisappearing, so the list never
            // carries two copies of the handler.
            ListView.ItemTapped += OnItemTapped;
            if (_isTitleVisible)
            {
                // Rebuilt on each appearance because OnDisappearing drops the header controls and
                // clears Content.
                _header = CreateHeader();
                _titleDivider = new Image
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Source = StyleKit.Icons.Divider
                };

                _pageContent = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Children =
                    {
                        _header,
                        _titleDivider,
                        ListView
                    }
                };

                // The last-attendance label appears only on attendance menus and only when some
                // entry has been recorded.
                if (_isAttendance && Config.LastAttendanceEntry != EntryType.None)
                {
                    _lblLastAttendance = new Label
                    {
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.Center,
                        FontSize = StyleKit.Font.HeaderFontSize,
                        TextColor = StyleKit.Colors.BlueFont,
                        Text = $"{Strings.LastReport}: {Config.LastAttendanceEntry.ToEntryString()}",
                        XAlign = TextAlignment.Center
                    };

                    // Index 2 puts the label between the divider and the list, giving the order
                    // header, divider, label, list.
                    _pageContent.Children.Insert(2, _lblLastAttendance);
                }

                Content = _pageContent;
            } else
            {
                // Without a title there is no header, so only padding frames the list.
                Padding = new Thickness(10, 5, 10, 5);
                Content = new StackLayout
                {
                    Children =
                    {
                        ListView
                    }
                };

            }
        }

        protected override void OnDisappearing()
        {
            if (!_keepSubscriptionToSubMenuClick)
            {
                // Skipped once while the employee picker flow is running, so that taps made after
                // returning still reach the subscriber.
                MessagingCenter.Unsubscribe<string, Tuple<Action, List<Tuple<Guid, string, bool, string>>>>(_subscriber, Messages.Message_OnSubMenuClick);
            }

            _keepSubscriptionToSubMenuClick = false;
            ListView.ItemTapped -= OnItemTapped;
            if (_isTitleVisible)
            {
                _imgBack = null;
                _imgToolbar = null;
                _titleDivider = null;
                _pageContent = null;
                _lblTitle = null;
                _lblLastAttendance = null;
            }
            _pageContent = null;
            // The ListView instance is kept and placed again in a new layout on the next
            // OnAppearing.
            Content = null;

            base.OnDisappearing();
        }

        /// <summary>
        /// Builds the title bar: back button, title label and toolbar button, laid out horizontally
        /// in that order.
        /// </summary>
        private StackLayout CreateHeader()
        {
            _imgBack = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Image = StyleKit.Icons.Back,
                Command = new Command(async () =>
                {
                    // Disabling the button first blocks a second pop while this one is awaited. It
                    // is never re-enabled; a fresh button is created on the next appearance.
                    _imgBack.IsEnabled = false;
                    await MyUtils.NavigationPopModalAsync(Navigation);
                })
            };
            _lblTitle = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.HeaderFontSize,
                FontAttributes = FontAttributes.Bold,
                Text = Title,
                TextColor = Color.White,
                XAlign = TextAlignment.Center,
                WidthRequest = 300
            };
            _imgToolbar = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Image = _toolBarIconImageSource,
                Command = new Command(() =>
                {
                    // Acts only for managers, and only when the page was given the UsersWhite
                    // icon.
                    if (Config.UserType == UserType.Manager && _toolBarIconImageSource == StyleKit.Icons.UsersWhite)
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            // The handler removes itself on the first Message_EmployeesSelected,
                            // then stores the list it received. Subscribing before
                            // OnGetEmployeesClick runs means a reply sent during that call is not
                            // missed.
                            MessagingCenter.Subscribe<string, List<Tuple<Guid, string, bool, string>>>(
                                this,
                                Messages.Message_EmployeesSelected,
                                (s, employees) =>
                                {
                                    MessagingCenter.Unsubscribe<string, List<Tuple<Guid, string, bool, string>>>(
                                        this,
                                        Messages.Message_EmployeesSelected);
                                    PageModel.SelectedEmployees = employees;
                                });
                            // Set before the await, so an OnDisappearing triggered while the
                            // picker is open keeps the sub-menu subscription.
                            _keepSubscriptionToSubMenuClick = true;
                            await PageModel.OnGetEmployeesClick();
                        });
                    }
                })
            };

            // The bar colour is read from the application resource OcTitlebarColor and cast to
            // Color.
            return new StackLayout
            {
                Padding = new Thickness(5,0),
                BackgroundColor = (Color)Application.Current.Resources["OcTitlebarColor"],
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    _imgBack,
                    _lblTitle,
                    _imgToolbar
                }
            };
        }
    }
}
