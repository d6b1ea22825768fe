/*
 * Builds the task list page in code: a navigation drawer whose main area holds a title bar, a
 * pull-to-refresh panel (dashboard counts, search line, list title, task list) and two popups, and
 * whose drawer holds the selected task's first row and a menu list. Most bindings name view model
 * properties by path, so they resolve against the page's binding context. Colours and converters
 * are looked up through GetStaticResource, which checks page resources before application
 * resources.
 */
using System;
using EldaVio.ViewModels;
using EldaVio.Shared.Globals;
using EldaVio.Models;
using EldaVio.Services.Repository;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using EldaVio.Globals;
using EldaVio.Pages.Views;
using Xamarin.Forms.Xaml;
using EldaVio.GlobalsX.UserControls;
using EldaVio.Converters;
using EldaVio.Effects;
using Syncfusion.SfNavigationDrawer.XForms;
using Syncfusion.SfPullToRefresh.XForms;
using Syncfusion.XForms.PopupLayout;

namespace EldaVio.Pages
{
    public partial class TasksPageX1 : ContentPage
    {
        /// <summary>
        /// Resources is assigned before any GetStaticResource call, so converters such as
        /// "PageModelTypeToVisibility" are found on the page; keys not set here, like "Bool2Not",
        /// come from the application.
        /// </summary>
        private void InitializeComponent()
        {
            Resources = new ResourceDictionary
            {
                { "TemplateConverter", new GroupHeaderConverter() },
                { "TaskPriorityToImage", new TaskPriorityToImage() },
                { "PageModelTypeToVisibility", new PageModelTypeToVisibility() },
                { "IsReversedToImageConverter", new IsReversedToImageConverter() },
                { "SyteriaKeySubstringConverter", new IecKeySubstringConverter() }
            };

            Page = this;

            navigationDrawer = new SfNavigationDrawer
            {
                Position = Syncfusion.SfNavigationDrawer.XForms.Position.Left,
                DrawerFooterHeight = 0f,
                Transition = Syncfusion.SfNavigationDrawer.XForms.Transition.SlideOnTop,
                DrawerHeight = 3000f,
                DrawerWidth = 350f,
                DrawerHeaderHeight = Device.RuntimePlatform == Device.iOS ? 105f
                    : Device.RuntimePlatform == Device.Android ? 55f : 0f
            };

            // Main content
            mainContentView = new Grid
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(0),
                RowSpacing = 0
            };
            mainContentView.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainContentView.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainContentView.RowDefinitions.Add(new RowDefinition());

            var headerGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)GetStaticResource("OcTitlebarColor"),
                Padding = new Thickness(10)
            };
            Grid.SetRow(headerGrid, 1);
            headerGrid.Effects.Add(new SafeAreaPaddingEffect());
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.15, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition());
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.15, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.15, GridUnitType.Star) });

            var backImage = new Image
            {
                Source = "back.png",
                BackgroundColor = Color.Transparent
            };
            Grid.SetColumn(backImage, 0);
            AddTap(backImage, OnBackTapped);
            headerGrid.Children.Add(backImage);

            var titleLabel = new Label
            {
                FontFamily = "Poppins-SemiBold",
                TextColor = (Color)GetStaticResource("OcDashboardBlue"),
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(titleLabel, 1);
            titleLabel.SetBinding(Label.TextProperty, new Binding(".", source: Strings.Tasks));
            titleLabel.SetBinding(Label.FontSizeProperty, new Binding(".", source: StyleKit.Font.HeaderFontSize));
            headerGrid.Children.Add(titleLabel);

            var chatImage = new Image();
            Grid.SetColumn(chatImage, 2);
            chatImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("DiplayChatMenuItem"));
            chatImage.SetBinding(Image.SourceProperty, new Binding(".", source: StyleKit.Icons.Chat));
            AddTap(chatImage, OnChatTapped);
            headerGrid.Children.Add(chatImage);

            var menuImage = new Image();
            Grid.SetColumn(menuImage, 3);
            menuImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("DisplayRightMenu"));
            menuImage.SetBinding(Image.SourceProperty, new Binding(".", source: StyleKit.Icons.Menu));
            AddTap(menuImage, OnMenuTapped);
            headerGrid.Children.Add(menuImage);

            mainContentView.Children.Add(headerGrid);

            // Pull to refresh with dashboard, search and task list
            pullToRefresh = new SfPullToRefresh
            {
                ProgressBackgroundColor = Color.FromHex("#428BCA"),
                RefreshContentHeight = 50,
                RefreshContentWidth = 50,
                TransitionMode = TransitionType.SlideOnTop,
                IsRefreshing = false
            };
            Grid.SetRow(pullToRefresh, 2);

            var contentStack = new StackLayout { Spacing = 0 };

            var dashboardFrame = new Frame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = (Color)GetStaticResource("OcPaleGrey"),
                HasShadow = false
            };
            dashboardFrame.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsClosedAndNotDone", converter: (IValueConverter)GetStaticResource("Bool2Not")));

            var dashboardStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center
            };
            dashboardStack.Children.Add(CreateDashboardItem("NewTasksCount", Strings.New, Handle_Tapped_DashboardNew));
            dashboardStack.Children.Add(CreateDashboardItem("InProgrTasksCount", Strings.InProgress, Handle_Tapped_DashboardInProgress));
            dashboardStack.Children.Add(CreateDashboardItem("TodaysCompTasksCount", Strings.Done2, Handle_Tapped_DashboardTodaysComp));
            dashboardFrame.Content = dashboardStack;
            contentStack.Children.Add(dashboardFrame);

            var searchStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(7, 0, 7, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var searchLine = new ucScanAndTextSearchline
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            searchLine.SetBinding(ucScanAndTextSearchline.BarcodeCommandProperty, new Binding("OnBarcodeScannedCommand"));
            searchLine.SetBinding(ucScanAndTextSearchline.SearchTextProperty, new Binding("TextToSearch", BindingMode.TwoWay));
            searchLine.SetBinding(ucScanAndTextSearchline.TextChangedCommandProperty, new Binding("SearchCommand"));
            searchLine.SetBinding(ucScanAndTextSearchline.ClearButtonCommandProperty, new Binding("ClearCommand"));
            searchStack.Children.Add(searchLine);

            var filterImage = new Image
            {
                Source = "filter.png",
                WidthRequest = 35,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            filterImage.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("PageModelType", converter: (IValueConverter)GetStaticResource("PageModelTypeToVisibility")));
            AddTap(filterImage, OnFiltersTapped);
            searchStack.Children.Add(filterImage);

            contentStack.Children.Add(searchStack);

            var listTitleLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            listTitleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
            listTitleLabel.SetBinding(Label.FontSizeProperty, new Binding(".", source: StyleKit.Font.FontSmallSize));
            listTitleLabel.SetBinding(Label.TextColorProperty, new Binding(".", source: StyleKit.Colors.PageHeaderText));
            listTitleLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("Title", converter: (IValueConverter)GetStaticResource("EmptyString2False")));
            contentStack.Children.Add(listTitleLabel);

            listView = new SfListView
            {
                Margin = new Thickness(3, 0),
                BackgroundColor = Color.Transparent,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                AllowGroupExpandCollapse = true,
                AutoFitMode = Syncfusion.ListView.XForms.AutoFitMode.DynamicHeight,
                AllowSwiping = true,
                SwipeOffset = 360,
                SwipeThreshold = 250,
                DragStartMode = DragStartMode.OnDragIndicator,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(listView, 2);
            listView.SetBinding(VisualElement.FlowDirectionProperty, CreateFlowDirectionBinding());
            listView.SetBinding(SfListView.ItemsSourceProperty, new Binding("Tasks"));
            listView.ItemTapped += ListView_OnItemTapped;
            listView.SwipeEnded += ListView_OnSwipeEnded;
            listView.Swiping += ListView_OnSwiping;
            listView.GroupExpanded += ListView_OnGroupExpanded;
            listView.GroupCollapsed += ListView_OnGroupCollapsed;
            listView.PropertyChanged += ListView_OnPropertyChanged;
            listView.ItemHolding += ListView_OnItemHolding;
            listView.DragDropController = new DragDropController { UpdateSource = true };

            RightSwipeTemplate = new DataTemplate(LoadRightSwipeTemplate);
            listView.RightSwipeTemplate = RightSwipeTemplate;
            LeftSwipeTemplate = new DataTemplate(LoadLeftSwipeTemplate);
            listView.LeftSwipeTemplate = LeftSwipeTemplate;
            listView.ItemTemplate = new DataTemplate(LoadTaskItemTemplate);
            listView.GroupHeaderTemplate = new DataTemplate(LoadGroupHeaderTemplate);
            contentStack.Children.Add(listView);

            pullToRefresh.PullableContent = contentStack;
            mainContentView.Children.Add(pullToRefresh);

            // Popups
            popupLayout = new SfPopupLayout
            {
                PopupView = CreatePopupView(LoadPopupHeaderTemplate, LoadPopupContentTemplate)
            };
            mainContentView.Children.Add(popupLayout);

            MeterSelectPopup = new SfPopupLayout
            {
                PopupView = CreatePopupView(LoadMeterSelectHeaderTemplate, LoadMeterSelectContentTemplate)
            };
            mainContentView.Children.Add(MeterSelectPopup);

            navigationDrawer.ContentView = mainContentView;

            // Drawer
            navigationDrawer.DrawerHeaderView = new Image { Source = "eldavio_logo1.png" };

            var drawerGrid = new Grid
            {
                BackgroundColor = (Color)GetStaticResource("OcWhite")
            };
            drawerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            drawerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            drawerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var selectedTaskLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Padding = new Thickness(0, 5, 0, 0)
            };
            Grid.SetRow(selectedTaskLabel, 0);
            selectedTaskLabel.SetBinding(VisualElement.FlowDirectionProperty, CreateFlowDirectionBinding());
            selectedTaskLabel.SetBinding(Label.TextProperty, new Binding("SelectedTaskFirstRow"));
            selectedTaskLabel.SetBinding(Label.TextColorProperty, new Binding(".", source: StyleKit.Colors.BlueFont));
            selectedTaskLabel.SetBinding(Label.FontSizeProperty, new Binding(".", source: StyleKit.Font.HeaderFontSize));
            selectedTaskLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("SelectedTaskFirstRow", converter: (IValueConverter)GetStaticResource("StringToVisibilityConverter")));
            drawerGrid.Children.Add(selectedTaskLabel);

            var dividerImage = new Image
            {
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(dividerImage, 1);
            dividerImage.SetBinding(Image.SourceProperty, new Binding(".", source: StyleKit.Icons.Divider));
            dividerImage.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("SelectedTaskFirstRow", converter: (IValueConverter)GetStaticResource("StringToVisibilityConverter")));
            drawerGrid.Children.Add(dividerImage);

            MenuListView = new SfListView
            {
                BackgroundColor = Color.Transparent,
                AutoFitMode = Syncfusion.ListView.XForms.AutoFitMode.DynamicHeight
            };
            Grid.SetRow(MenuListView, 2);
            MenuListView.ItemTapped += MenuListView_ItemTapped;
            MenuListView.SetBinding(VisualElement.FlowDirectionProperty, CreateFlowDirectionBinding());
            MenuListView.ItemTemplate = new DataTemplate(LoadMenuItemTemplate);
            drawerGrid.Children.Add(MenuListView);

            navigationDrawer.DrawerContentView = drawerGrid;

            Content = navigationDrawer;
        }

        /// <summary>
        /// Makes one dashboard tile: an orange count bound to countPath and a fixed caption, with
        /// the tap handler on the whole tile. For example, "NewTasksCount" with Strings.New and
        /// Handle_Tapped_DashboardNew.
        /// </summary>
        private StackLayout CreateDashboardItem(string countPath, string caption, EventHandler tapped)
        {
            var itemStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(10)
            };
            AddTap(itemStack, tapped);

            var countLabel = new Label
            {
                TextColor = (Color)GetStaticResource("OcDashboardOrange"),
                FontFamily = "Poppins-Bold"
            };
            countLabel.SetBinding(Label.TextProperty, new Binding(countPath));
            countLabel.SetBinding(Label.FontSizeProperty, new Binding(".", source: StyleKit.Font.HeaderFontSize));
            itemStack.Children.Add(countLabel);

            var captionLabel = new Label
            {
                TextColor = (Color)GetStaticResource("OcDashboardBlue"),
                VerticalTextAlignment = TextAlignment.Center
            };
            captionLabel.SetBinding(Label.TextProperty, new Binding(".", source: caption));
            captionLabel.SetBinding(Label.FontSizeProperty, new Binding(".", source: StyleKit.Font.FontSmallSmallSize));
            itemStack.Children.Add(captionLabel);

            return itemStack;
        }

        private static PopupView CreatePopupView(Func<object> headerTemplate, Func<object> contentTemplate)
        {
            return new PopupView
            {
                HeightRequest = 400,
                WidthRequest = 320,
                ShowFooter = false,
                ShowCloseButton = false,
                HeaderTemplate = new DataTemplate(headerTemplate),
                ContentTemplate = new DataTemplate(contentTemplate)
            };
        }

        /// <summary>
        /// The source is Config.IsRTL itself (path "."), converted to a flow direction.
        /// </summary>
        private Binding CreateFlowDirectionBinding()
        {
            return new Binding(".",
                converter: (IValueConverter)GetStaticResource("IsRtl2FlowDirectionRtl"),
                source: Config.IsRTL);
        }

        private static void AddTap(View view, EventHandler tapped)
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += tapped;
            view.GestureRecognizers.Add(tap);
        }

        /// <summary>
        /// Falls back to the application dictionary's indexer, which throws for an absent key.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
