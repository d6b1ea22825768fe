/*
 * Builds the app's main menu screen. It shows a grid of icon tiles, or a vertical list of coloured
 * rows when the page model is in distribution mode. The constructor subscribes to app messages and
 * pushes a splash screen modally. When the splash reports completion, the page pops the modal and
 * runs Init, which adds toolbar items, creates the page model and lays out the content.
 * RefreshMainMenu rebuilds the tiles from PageModel.MainMenuItems whenever the refresh message
 * arrives. While the page is visible, connectivity events keep the offline flag on Config and on
 * the page model in step, and the back button returns to the main menu instead of leaving the
 * page.
 */
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Transaction;
using EldaVio.Pages.Views;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace EldaVio.Pages
{
    public class MainMenuPage : ContentPage
    {
        /// <summary>
        /// Created in the constructor's queued main-thread callback and handed to the page model in
        /// Init, so Init expects the splash to have been pushed first.
        /// </summary>
        SplashScreenPage splashScreenPage;
        /// <summary>
        /// Read only in Init, to decide whether to start a background refresh of the transaction
        /// list.
        /// </summary>
        private readonly bool _requiredRefreshTransactions;
        /// <summary>
        /// Only passed through to the splash screen page when it is created.
        /// </summary>
        private readonly bool _requiredOpenChat;
        /// <summary>
        /// Holds the menu tiles and is assigned in Init just before PageModel, so RefreshMainMenu's
        /// early return on a null PageModel also covers refresh messages that arrive before Init.
        /// </summary>
        private WrapLayout _wrapLayout;
        private ListViewWithoutSeparators cbs;
        /// <summary>
        /// Reassigned for every tile in main mode, so after a refresh it refers only to the last
        /// tile's recognizer.
        /// </summary>
        public TapGestureRecognizer tgr;

        /// <summary>
        /// Kept in BindingContext so the string bindings "IsOfflineMode" and
        /// "BusyStatusImageSource" resolve against it; assigning the same instance again raises no
        /// change notification.
        /// </summary>
        public MainMenuPageModel PageModel
        {
            get { return BindingContext as MainMenuPageModel; ; }
            set
            {
                if (Equals(PageModel, value))
                    return;

                BindingContext = value;
                OnPropertyChanged();
            }
        }

        public MainMenuPage(bool requiredRefreshTransactions, bool requiredOpenChat = false)
        {
            BackgroundColor = StyleKit.Colors.White;
            _requiredRefreshTransactions = requiredRefreshTransactions;
            _requiredOpenChat = requiredOpenChat;

            ListView = new ListViewWithoutSeparators
            {
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(() => new ColorOneRowViewCell())
            };

            // Acts only while a modal is on the stack, so a repeated splash message after the
            // splash is gone does not rebuild the page; Init runs after the pop on the main
            // thread, and any exception is logged rather than rethrown.
            MessagingCenter.Subscribe<SplashScreenPageModel>(this, Messages.AfterSplashSplashScreen, (s) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        if (Navigation.ModalStack.Count > 0)
                        {
                            await MyUtils.NavigationPopModalAsync(Navigation);
                            await Init();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.GetLogger().Error("MainMenuPage Init error: " + ex);
                    }
                });
            });

            // RefreshMainMenu creates views, so it is queued onto the main thread.
            MessagingCenter.Subscribe<MainMenuPageModel>(this, Messages.Message_MainMenuRefresh, s =>
            {
                Device.BeginInvokeOnMainThread(RefreshMainMenu);
            });

            // MessagingCenter matches on sender type, so the outbox service and the attendance
            // service each need their own subscription even though they send the same message; the
            // bool is stored directly as IsOfflineMode.
            MessagingCenter.Subscribe<Shared.Services.OutboxService, bool>(this, Messages.Message_IsOnlineTrigger, (s, isOfflineMode) =>
            {
                if (PageModel != null)
                    PageModel.IsOfflineMode = isOfflineMode;
            });

            MessagingCenter.Subscribe<Shared.Services.AttendanceReportService, bool>(this, Messages.Message_IsOnlineTrigger, (s, isOfflineMode) =>
            {
                if (PageModel != null)
                    PageModel.IsOfflineMode = isOfflineMode;
            });

            // Uses a null-conditional call because this message can arrive before Init has created
            // the page model.
            MessagingCenter.Subscribe<string>(this, Messages.Message_AfterTransactions, (s) =>
            {
                PageModel?.SetBusyStatusImageSource();
            });

            // Queued so the modal push runs after the constructor has returned; the splash's
            // completion message later drives Init.
            Device.BeginInvokeOnMainThread(async () =>
            {
                splashScreenPage = new SplashScreenPage(false, _requiredOpenChat);
                await Navigation.PushModalAsyncSingle(splashScreenPage, false);
            });
        }

        /// <summary>
        /// Order matters: PageModel must exist before RefreshMainMenu, which returns immediately
        /// when it is null, and DisplayStartupScreen is awaited only after Content is in place.
        /// </summary>
        private async Task Init()
        {
            // ToolbarItems
            ToolbarItems.Clear();
            if (ChatSettings.Enabled)
            {
                var chatMenuItem = new ToolbarItem(
                    "",
                    StyleKit.Icons.Chat
                    , () =>
                    {
                        Logger.GetLogger().Information("Open Chat From MAIN MENU Page");
                        PageModel.OpenChat(null);
                    }, ToolbarItemOrder.Primary, 0);
                this.ToolbarItems.Add(chatMenuItem);
            }

            // This toolbar item is disabled and has an empty action; it only shows the icon bound
            // to BusyStatusImageSource, which SetBusyStatusImageSource updates.
            if (Config.IsUseBusyStatus)
            {
                var buzyStatusMenuItem = new ToolbarItem(string.Empty, StyleKit.Icons.Blank, () =>
                {
                }, ToolbarItemOrder.Primary, 0)
                {
                    IsEnabled = false
                };
                ToolbarItems.Add(buzyStatusMenuItem);
                buzyStatusMenuItem.SetBinding(MenuItem.IconProperty, "BusyStatusImageSource");
            }

            // The refresh is started without being awaited, so Init carries on building the page
            // while the transaction list loads in the background.
            if (_requiredRefreshTransactions)
            {
                Task.Factory.StartNew(async () =>
                {
                    await App.RefreshTransactionListAsync();
                });
            }

            _wrapLayout = new WrapLayout
            {
                Padding = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            var offlineIcon = new Image
            {
                Margin = new Thickness(0, 5, 5, 0),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = StyleKit.Icons.Offline
            };

            // The offline icon row is shown or hidden through its IsOfflineMode binding, which the
            // connectivity handlers and the online-trigger messages update.
            StackLayout offlineMode = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Children = { offlineIcon }
            };

            // The page model receives the splash page created in the constructor together with
            // this page's navigation.
            PageModel = new MainMenuPageModel(Navigation, splashScreenPage);
            offlineMode.SetBinding(IsVisibleProperty, "IsOfflineMode");

            RefreshMainMenu();

            var scrollView = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(0, 20, 0, 0),
                    Children =
                    {
                        offlineMode,
                        _wrapLayout
                    }
                },
            };

            Content = scrollView;

            await PageModel.DisplayStartupScreen();
        }

        /// <summary>
        /// Clearing the selection lets the same row be tapped again, and the list stays disabled
        /// until the synchronous Action call returns.
        /// </summary>
        private void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            ListView.SelectedItem = null;
            var menuItem = args?.Item as MyMenuItem;

            if (menuItem == null)
            {
                return;
            }

            ListView.IsEnabled = false;

            menuItem?.Action();

            ListView.IsEnabled = true;
        }

        public ListViewWithoutSeparators ListView
        {
            get { return cbs; }
            set
            {
                if (Equals(cbs, value))
                    return;

                cbs = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The title reads MainMenu only for MainMenuType.Main; any other type shows the
        /// Distribution text.
        /// </summary>
        private void RefreshMainMenu()
        {
            if (PageModel == null)
            {
                return;
            }

            NavigationPage.SetTitleView(this, new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                Text = PageModel.MainMenuType == MainMenuType.Main ? Strings.MainMenu : Strings.Distribution,
                FontAttributes = FontAttributes.Bold,
                FontFamily = "Poppins-Bold",
                FontSize = 30,
            });

            if (_wrapLayout == null)
            {
                Logger.GetLogger().Error("RefreshMainMenu error: _wrapLayout is null");
            }
            else if (_wrapLayout.Children == null)
            {
                Logger.GetLogger().Error("RefreshMainMenu error: _wrapLayout.Children is null");
            }

            // Clearing first means repeated refreshes replace the tiles instead of adding
            // duplicates.
            _wrapLayout.Children.Clear();

            if (PageModel.MainMenuItems == null)
            {
                return;
            }

            // In distribution mode all rows go into one vertical StackLayout, which becomes the
            // wrap layout's only child.
            if (PageModel.MainMenuType == MainMenuType.Distribution)
            {
                var stackLayoutButtons = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                foreach (var menuItem in PageModel.MainMenuItems)
                {
                    // Each command captures its own menuItem from the foreach. The job flag stays
                    // set for one second after Action returns. For example, if Action returns at
                    // 0.2 s, a second tap at 0.5 s sees InJob true and does nothing.
                    var command = new Command(async () =>
                    {
                        if (!PageModel.InJob())
                        {
                            PageModel.StartJob();
                            menuItem.Action();
                            await Task.Delay(1000);
                            PageModel.EndJob();
                        }
                    }, () =>
                    {
                        return PageModel != null && !PageModel.InJob();
                    });

                    var colorBox = new BoxView
                    {
                        Margin = 7,
                        BackgroundColor = menuItem.BackgroundColor,
                        CornerRadius = 5,
                    };

                    var label = new Label
                    {
                        Margin = new Thickness(0, 10),
                        VerticalTextAlignment = TextAlignment.Center,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        FontSize = StyleKit.Font.FontSize,
                        Text = menuItem.Title
                    };

                    var stackLayout = new StackLayout() { Spacing = 0, Orientation = StackOrientation.Horizontal, VerticalOptions = LayoutOptions.FillAndExpand };

                    // In right-to-left layouts the label is added before the colour box and
                    // aligned to the end, which puts the swatch on the right.
                    if (Config.IsRTL)
                    {
                        label.HorizontalTextAlignment = TextAlignment.End;
                        label.HorizontalOptions = LayoutOptions.EndAndExpand;
                        stackLayout.Children.Add(label);
                        stackLayout.Children.Add(colorBox);
                    }
                    else
                    {
                        stackLayout.Children.Add(colorBox);
                        stackLayout.Children.Add(label);
                    }

                    TapGestureRecognizer tgr = new TapGestureRecognizer();
                    // Fades the tapped frame out and back in over 100 ms each, then runs the
                    // command. Execute does not consult the command's can-execute delegate, so the
                    // InJob check inside the command is what blocks overlapping runs.
                    tgr.Tapped += async (s, e) =>
                    {
                        if (s is Frame currFrame)
                        {
                            await currFrame.FadeTo(0, 100);
                            await currFrame.FadeTo(1, 100);

                            command.Execute(null);
                        }
                    };

                    var frame = new Frame()
                    {
                        HasShadow = false,
                        Padding = new Thickness(5, 0),
                        BackgroundColor = StyleKit.Colors.White,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Content = stackLayout,
                        GestureRecognizers = { tgr },
                    };

                    // The transparent outer frame caps each row at a width of 350 and uses its
                    // 2-unit bottom padding as spacing between rows.
                    var frameContainer = new Frame()
                    {
                        HasShadow = false,
                        Padding = new Thickness(0, 0, 0, 2),
                        BackgroundColor = Color.Transparent,
                        WidthRequest = 350,
                        Content = frame,
                    };

                    stackLayoutButtons.Children.Add(frameContainer);
                }

                _wrapLayout.Children.Add(stackLayoutButtons);
            }
            else if (PageModel.MainMenuType == MainMenuType.Main)
            {
                // In main mode each item becomes one 110 by 135 tile added directly to the wrap
                // layout, in item order, so a tile's index in Children equals its item's index in
                // MainMenuItems.
                foreach (var menuItem in PageModel.MainMenuItems)
                {
                    var command = new Command(async () =>
                    {
                        if (!PageModel.InJob())
                        {
                            PageModel.StartJob();
                            menuItem.Action();
                            await Task.Delay(1000);
                            PageModel.EndJob();
                        }
                    }, () =>
                    {
                        return PageModel != null && !PageModel.InJob();
                    });

                    var image = new Image
                    {
                        Margin = new Thickness(0, 0, 0, 10),
                        Source = menuItem.IconName,
                        VerticalOptions = LayoutOptions.Start,
                    };
                    var label = new Label
                    {
                        Margin = 0,
                        Padding = 0,
                        Text = menuItem.Title.ToUpper(),
                        FontSize = StyleKit.Font.FontSmallSmallSize,
                        FontFamily = "Poppins-SemiBold",
                        FontAttributes = FontAttributes.Bold,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.End,
                        VerticalTextAlignment = TextAlignment.Center,
                        XAlign = TextAlignment.Center
                    };

                    var stackLayout = new StackLayout
                    {
                        VerticalOptions = LayoutOptions.Center,
                        Spacing = 0,
                        Padding = 0,
                        Margin = 0,
                        Children = { image, label },
                    };

                    tgr = new TapGestureRecognizer();
                    // All main-mode tiles share FramTapRecognizer, which works out which item was
                    // tapped from the tile's position rather than from a captured item.
                    tgr.Tapped += FramTapRecognizer;

                    var frameButton = new Frame
                    {
                        Margin = 0,
                        Padding = 0,
                        WidthRequest = 110,
                        HeightRequest = 135,
                        HasShadow = false,
                        Content = stackLayout,
                        CornerRadius = 10,
                        GestureRecognizers = { tgr }
                    };

                    _wrapLayout.Children.Add(frameButton);
                }
            }
        }

        /// <summary>
        /// Disables the tapped tile during the click effect and the action to block repeat taps on
        /// it. Unlike the distribution rows, it calls StartJob without checking InJob and adds no
        /// delay.
        /// </summary>
        private async void FramTapRecognizer(object s, EventArgs e)
        {
            var currFrame = s as Frame;

            if (currFrame == null)
            {
                return;
            }

            currFrame.IsEnabled = false;

            await MyUtils.ViewsClickEffect(currFrame);

            // The tile's position picks the item: the third tile has index 2 and runs
            // MainMenuItems[2]. This relies on the wrap layout holding only main-mode tiles, in
            // item order.
            var menuItem = PageModel.MainMenuItems[_wrapLayout.Children.IndexOf(currFrame)];

            if (menuItem == null)
            {
                return;
            }

            PageModel.StartJob();

            menuItem.Action();

            PageModel.EndJob();

            currFrame.IsEnabled = true;
        }

        /// <summary>
        /// Maps text length to a height: more than 90 characters gives 80, 61 to 90 gives 60, 31 to
        /// 60 gives 40, and anything shorter gives 20. For example, 45 characters gives 40.
        /// </summary>
        private int ConvertStringToTextHeight(string str)
        {
            if (str.ToString().Length > 90)
            {
                return 80;
            }
            else if (str.ToString().Length > 60)
            {
                return 60;
            }
            else if (str.ToString().Length > 30)
            {
                return 40;
            }
            else
            {
                return 20;
            }
        }

        /// <summary>
        /// Set only after PreLoad finishes, so PreLoad runs once per page instance; if the page
        /// appears before Init creates PageModel, preloading waits for a later appearance.
        /// </summary>
        bool _preLoaded = false;
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Queued on the main thread so the awaited PreLoad does not hold up the rest of
            // OnAppearing.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (!_preLoaded && PageModel != null)
                {
                    await PageModel.PreLoad();
                    _preLoaded = true;
                }
            });

            try
            {
                PageModel?.SetBusyStatusImageSource();
                // Subscribed on every appearance and removed in OnDisappearing, so handlers do not
                // pile up across visits; the current IsConnected value then sets the offline flag
                // on both Config and the page model.
                CrossConnectivity.Current.ConnectivityChanged += OnConnectivityChanged;

                if (PageModel != null)
                {
                    Config.IsOfflineMode = PageModel.IsOfflineMode = !CrossConnectivity.Current.IsConnected;
                }
            }
            catch (Exception)
            { }
        }

        protected override void OnDisappearing()
        {
            try
            {
                CrossConnectivity.Current.ConnectivityChanged -= OnConnectivityChanged;
            }
            catch (Exception)
            { }
            this.ListView.ItemTapped -= OnItemTapped;
            base.OnDisappearing();
        }

        /// <summary>
        /// Writes the offline state to Config and the page model together, and sends queued outbox
        /// items once the connection returns; any exception, such as one from a null PageModel, is
        /// swallowed.
        /// </summary>
        void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs args)
        {
            try
            {
                Config.IsOfflineMode = PageModel.IsOfflineMode = !args.IsConnected;

                if (args.IsConnected)
                {
                    PageModel.SendOutboxItems();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Always returns true, so the back button never leaves this page. From distribution mode
        /// it switches to Main and repopulates the items on a thread-pool thread; any other
        /// non-Main type repopulates synchronously.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            try
            {
                if (PageModel != null && PageModel.MainMenuType != MainMenuType.Main)
                {
                    if (PageModel.MainMenuType == MainMenuType.Distribution)
                    {
                        PageModel.MainMenuType = MainMenuType.Main;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Task.Run(() =>
                            {
                                PageModel.PopulateMainMenuItems();
                            });
                        });
                    }
                    else
                    {
                        PageModel.MainMenuType = MainMenuType.Main;
                        PageModel.PopulateMainMenuItems();
                    }
                }
            }
            catch
            {
            }
            return true;
        }
    }
}
