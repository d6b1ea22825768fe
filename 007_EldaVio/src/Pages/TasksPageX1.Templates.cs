using EldaVio.Shared.Globals;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace EldaVio.Pages
{
    /// <summary>
    /// The templates of the task list page that are built in code: the task row, the group header,
    /// the swipe panels, the two popups and the drawer menu rows.
    /// </summary>
    public partial class TasksPageX1
    {
        private DataTemplate RightSwipeTemplate;
        private DataTemplate LeftSwipeTemplate;
        private TasksPageX1 Page;
        private Syncfusion.SfNavigationDrawer.XForms.SfNavigationDrawer navigationDrawer;
        private Grid mainContentView;
        private Syncfusion.SfPullToRefresh.XForms.SfPullToRefresh pullToRefresh;
        private SfListView listView, MenuListView;
        private Syncfusion.XForms.PopupLayout.SfPopupLayout popupLayout, MeterSelectPopup;

        // The template builders look names and resources up from the page.
        private sealed partial class TaskItemTemplateBuilder
        {
            internal object[] parentValues;
            internal TasksPageX1 root;
        }

        private sealed partial class GroupHeaderTemplateBuilder
        {
            internal object[] parentValues;
            internal TasksPageX1 root;
        }

        private sealed partial class PopupContentTemplateBuilder
        {
            internal object[] parentValues;
            internal TasksPageX1 root;
        }

        /// <summary>
        /// The row and group header templates look the page and its list up by name in the page's
        /// name scope.
        /// </summary>
        private void RegisterNames()
        {
            var names = new NameScope();
            NameScope.SetNameScope(this, names);
            ((INameScope)names).RegisterName("Page", this);
            ((INameScope)names).RegisterName("listView", listView);
        }

        // A right swipe opens the task's info, a left swipe sends its next entry.
        private object LoadRightSwipeTemplate() => CreateInfoSwipeView();

        private object LoadLeftSwipeTemplate() => CreateTaskCommandSwipeView();

        private object LoadTaskItemTemplate() => new TaskItemTemplateBuilder { root = this, parentValues = new object[] { this } }.LoadDataTemplate();

        private object LoadGroupHeaderTemplate() => new GroupHeaderTemplateBuilder { root = this, parentValues = new object[] { this } }.LoadDataTemplate();

        private object LoadPopupContentTemplate() => new PopupContentTemplateBuilder { root = this, parentValues = new object[] { this } }.LoadDataTemplate();

        private object LoadMeterSelectHeaderTemplate() => CreateMetersPopupHeaderView();

        private object LoadMeterSelectContentTemplate() => CreateMetersPopupContentView();

        private object LoadPopupHeaderTemplate()
        {
            var label = new Label
            {
                BackgroundColor = (Color)Application.Current.Resources["OcTitlebarColor"],
                FontFamily = "Poppins-SemiBold",
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextTransform = TextTransform.Uppercase,
                FontSize = StyleKit.Font.HeaderFontSize,
                Text = Globals.Strings.Filters
            };
            return label;
        }

        /// <summary>
        /// A menu row: the item's icon and title.
        /// </summary>
        private object LoadMenuItemTemplate()
        {
            var grid = new Grid { Padding = new Thickness(20, 4) };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.13, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition());

            var icon = new Image { VerticalOptions = LayoutOptions.Center };
            icon.SetBinding(Image.SourceProperty, "IconName");
            grid.Children.Add(icon, 0, 0);

            var title = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = StyleKit.Font.FontSize
            };
            title.SetBinding(Label.TextProperty, "Title");
            grid.Children.Add(title, 1, 0);
            return grid;
        }

        /// <summary>
        /// A meter row: its number and whether it was read.
        /// </summary>
        private object CreateMeterItemView()
        {
            var layout = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(10, 5) };

            var number = new Label { VerticalTextAlignment = TextAlignment.Center };
            number.SetBinding(Label.TextProperty, "Item1");
            layout.Children.Add(number);

            var notRead = new Label { VerticalTextAlignment = TextAlignment.Center, Text = Globals.Strings.MeterNotRead };
            notRead.SetBinding(VisualElement.IsVisibleProperty, "Item2");
            layout.Children.Add(notRead);

            var alreadyRead = new Label { VerticalTextAlignment = TextAlignment.Center, Text = Globals.Strings.MeterAlreadyRead };
            alreadyRead.SetBinding(VisualElement.IsVisibleProperty, "Item3");
            layout.Children.Add(alreadyRead);
            return layout;
        }
    }
}
