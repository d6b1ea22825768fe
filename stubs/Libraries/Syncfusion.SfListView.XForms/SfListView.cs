// Stands in for Syncfusion SfListView: a Xamarin.Forms ListView that shows its DataSource's group headers and records.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Syncfusion.DataSource.Extensions;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public class SfListView : Xamarin.Forms.ListView
    {
        static BindableProperty Create<T>(string name, T defaultValue = default, BindingMode mode = BindingMode.OneWay,
            BindableProperty.BindingPropertyChangedDelegate changed = null) =>
            BindableProperty.Create(name, typeof(T), typeof(SfListView), defaultValue, mode, propertyChanged: changed);

        public static new readonly BindableProperty ItemsSourceProperty = Create<IEnumerable>(nameof(ItemsSource),
            changed: (b, o, n) => ((SfListView)b).DataSource.Source = (IEnumerable)n);
        public static new readonly BindableProperty ItemTemplateProperty = Create<DataTemplate>(nameof(ItemTemplate),
            changed: (b, o, n) => ((SfListView)b).ShowRows());
        public static new readonly BindableProperty GroupHeaderTemplateProperty = Create<DataTemplate>(nameof(GroupHeaderTemplate),
            changed: (b, o, n) => ((SfListView)b).ShowRows());
        public static new readonly BindableProperty FooterTemplateProperty = Create<DataTemplate>(nameof(FooterTemplate));
        public static new readonly BindableProperty SelectedItemProperty = Create<object>(nameof(SelectedItem), mode: BindingMode.TwoWay);
        public static new readonly BindableProperty SelectionModeProperty = Create(nameof(SelectionMode), XForms.SelectionMode.Single);
        public static readonly BindableProperty SelectionBackgroundColorProperty = Create(nameof(SelectionBackgroundColor), Color.Default);
        public static readonly BindableProperty AutoFitModeProperty = Create(nameof(AutoFitMode), XForms.AutoFitMode.None);
        public static readonly BindableProperty AllowGroupExpandCollapseProperty = Create<bool>(nameof(AllowGroupExpandCollapse));
        public static readonly BindableProperty AllowSwipingProperty = Create<bool>(nameof(AllowSwiping));
        public static readonly BindableProperty SwipeOffsetProperty = Create<double>(nameof(SwipeOffset));
        public static readonly BindableProperty SwipeThresholdProperty = Create<double>(nameof(SwipeThreshold));
        public static readonly BindableProperty LeftSwipeTemplateProperty = Create<DataTemplate>(nameof(LeftSwipeTemplate));
        public static readonly BindableProperty RightSwipeTemplateProperty = Create<DataTemplate>(nameof(RightSwipeTemplate));
        public static readonly BindableProperty DragStartModeProperty = Create(nameof(DragStartMode), XForms.DragStartMode.None);
        public static readonly BindableProperty OrientationProperty = Create(nameof(Orientation), XForms.Orientation.Vertical);
        public static readonly BindableProperty ItemSpacingProperty = Create<Thickness>(nameof(ItemSpacing));
        public static readonly BindableProperty PaddingProperty = Create<Thickness>(nameof(Padding));
        public static readonly BindableProperty IsScrollingEnabledProperty = Create(nameof(IsScrollingEnabled), true);
        public static readonly BindableProperty IsScrollBarVisibleProperty = Create(nameof(IsScrollBarVisible), true);
        public static readonly BindableProperty IsBusyProperty = Create<bool>(nameof(IsBusy));
        public static readonly BindableProperty PullToRefreshCommandProperty = Create<ICommand>(nameof(PullToRefreshCommand));

        bool _loaded;
        readonly ObservableCollection<object> _rows = new ObservableCollection<object>();

        public SfListView()
        {
            base.ItemTemplate = new RowTemplateSelector(this);
            base.ItemsSource = _rows;
            base.ItemTapped += OnRowTapped;
            DataSource.Changed += ShowRows;
            LayoutManager = new LinearLayout(this);
        }

        public new event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<ItemHoldingEventArgs> ItemHolding;
        public event EventHandler<SwipingEventArgs> Swiping;
        public event EventHandler<SwipeEndedEventArgs> SwipeEnded;
        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<GroupExpandCollapseChangedEventArgs> GroupExpanded;
        public event EventHandler<GroupExpandCollapseChangedEventArgs> GroupCollapsed;
        public event EventHandler<ListViewLoadedEventArgs> Loaded;

        public Syncfusion.DataSource.DataSource DataSource { get; } = new Syncfusion.DataSource.DataSource();
        public LayoutBase LayoutManager { get; set; }
        public DragDropController DragDropController { get; set; } = new DragDropController();
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        public new IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public new DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public new DataTemplate GroupHeaderTemplate { get => (DataTemplate)GetValue(GroupHeaderTemplateProperty); set => SetValue(GroupHeaderTemplateProperty, value); }
        /// <summary>Kept for the footer; the rows shown here have no footer.</summary>
        public new DataTemplate FooterTemplate { get => (DataTemplate)GetValue(FooterTemplateProperty); set => SetValue(FooterTemplateProperty, value); }
        public new object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public new SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public Color SelectionBackgroundColor { get => (Color)GetValue(SelectionBackgroundColorProperty); set => SetValue(SelectionBackgroundColorProperty, value); }
        public AutoFitMode AutoFitMode { get => (AutoFitMode)GetValue(AutoFitModeProperty); set => SetValue(AutoFitModeProperty, value); }
        public bool AllowGroupExpandCollapse { get => (bool)GetValue(AllowGroupExpandCollapseProperty); set => SetValue(AllowGroupExpandCollapseProperty, value); }
        public bool AllowSwiping { get => (bool)GetValue(AllowSwipingProperty); set => SetValue(AllowSwipingProperty, value); }
        public double SwipeOffset { get => (double)GetValue(SwipeOffsetProperty); set => SetValue(SwipeOffsetProperty, value); }
        public double SwipeThreshold { get => (double)GetValue(SwipeThresholdProperty); set => SetValue(SwipeThresholdProperty, value); }
        public DataTemplate LeftSwipeTemplate { get => (DataTemplate)GetValue(LeftSwipeTemplateProperty); set => SetValue(LeftSwipeTemplateProperty, value); }
        public DataTemplate RightSwipeTemplate { get => (DataTemplate)GetValue(RightSwipeTemplateProperty); set => SetValue(RightSwipeTemplateProperty, value); }
        public DragStartMode DragStartMode { get => (DragStartMode)GetValue(DragStartModeProperty); set => SetValue(DragStartModeProperty, value); }
        public Orientation Orientation { get => (Orientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
        public Thickness ItemSpacing { get => (Thickness)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public bool IsScrollingEnabled { get => (bool)GetValue(IsScrollingEnabledProperty); set => SetValue(IsScrollingEnabledProperty, value); }
        public bool IsScrollBarVisible { get => (bool)GetValue(IsScrollBarVisibleProperty); set => SetValue(IsScrollBarVisibleProperty, value); }
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public ICommand PullToRefreshCommand { get => (ICommand)GetValue(PullToRefreshCommandProperty); set => SetValue(PullToRefreshCommandProperty, value); }

        /// <summary>The rows shown: group headers, and the records of expanded groups.</summary>
        internal List<object> VisibleRows { get; private set; } = new List<object>();

        public void CollapseAll() => SetExpanded(DataSource.Groups, false);

        public void ExpandAll() => SetExpanded(DataSource.Groups, true);

        public void CollapseGroup(GroupResult group) => SetExpanded(new List<GroupResult> { group }, false);

        public void ExpandGroup(GroupResult group) => SetExpanded(new List<GroupResult> { group }, true);

        /// <summary>Puts swiped rows back in place; rows are never left swiped here.</summary>
        public void ResetSwipe(bool animate = true)
        {
        }

        void SetExpanded(List<GroupResult> groups, bool expand)
        {
            var changed = groups.Where(g => g != null && g.IsExpand != expand).ToList();
            if (changed.Count == 0)
                return;
            changed.ForEach(g => g.IsExpand = expand);
            ShowRows();
            var args = new GroupExpandCollapseChangedEventArgs(changed);
            (expand ? GroupExpanded : GroupCollapsed)?.Invoke(this, args);
        }

        void ShowRows()
        {
            var rows = new List<object>();
            if (DataSource.Groups.Count == 0)
                rows.AddRange(DataSource.DisplayItems);
            else
                foreach (var group in DataSource.Groups)
                    group.Flatten(rows, true);
            VisibleRows = rows;
            // The list keeps one row collection, so the rows change without an ItemsSource change.
            _rows.Clear();
            rows.ForEach(_rows.Add);
        }

        void OnRowTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if (!IsEnabled)
                return;
            var data = e.Item;
            var group = data as GroupResult;
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(data, group != null ? ItemType.GroupHeader : ItemType.Record));
            if (group != null)
            {
                if (AllowGroupExpandCollapse)
                    SetExpanded(new List<GroupResult> { group }, !group.IsExpand);
                return;
            }
            Select(data);
        }

        void Hold(object data)
        {
            if (IsEnabled)
                ItemHolding?.Invoke(this, new ItemHoldingEventArgs(data, data is GroupResult ? ItemType.GroupHeader : ItemType.Record));
        }

        /// <summary>A row swiped the whole offset and let go.</summary>
        void Swipe(object data, SwipeDirection direction)
        {
            if (!IsEnabled || !AllowSwiping || data is GroupResult)
                return;
            var index = VisibleRows.IndexOf(data);
            Swiping?.Invoke(this, new SwipingEventArgs { ItemData = data, ItemIndex = index, SwipeDirection = direction, SwipeOffSet = SwipeOffset });
            SwipeEnded?.Invoke(this, new SwipeEndedEventArgs { ItemData = data, ItemIndex = index, SwipeDirection = direction, SwipeOffset = SwipeOffset });
        }

        /// <summary>
        /// A row dragged one place up or down by its drag indicator (when it shows one); with
        /// UpdateSource the source list is reordered too.
        /// </summary>
        void Drag(Cell cell, int step)
        {
            var indicator = cell is ViewCell viewCell ? Descendants(viewCell.View).OfType<DragIndicatorView>().FirstOrDefault() : null;
            var shown = indicator != null;
            for (Element element = indicator; shown && element is VisualElement visual && element != cell; element = element.Parent)
                shown = visual.IsVisible;
            if (!IsEnabled || DragStartMode == DragStartMode.OnDragIndicator && !shown || !(ItemsSource is IList source))
                return;
            var index = source.IndexOf(cell.BindingContext);
            if (index < 0 || index + step < 0 || index + step >= source.Count || !DragDropController.UpdateSource)
                return;
            source.RemoveAt(index);
            source.Insert(index + step, cell.BindingContext);
            if (!(source is System.Collections.Specialized.INotifyCollectionChanged))
                DataSource.Refresh();
        }

        static IEnumerable<Element> Descendants(Element element)
        {
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var descendant in Descendants(child))
                    yield return descendant;
        }

        void Select(object data)
        {
            var added = new List<object>();
            var removed = new List<object>();
            switch (SelectionMode)
            {
                case SelectionMode.None:
                    return;
                case SelectionMode.Multiple:
                    if (SelectedItems.Remove(data))
                        removed.Add(data);
                    else
                    {
                        SelectedItems.Add(data);
                        added.Add(data);
                    }
                    SelectedItem = SelectedItems.LastOrDefault();
                    break;
                default:
                    var deselect = SelectionMode == SelectionMode.SingleDeselect && Equals(SelectedItem, data);
                    removed.AddRange(SelectedItems);
                    SelectedItems.Clear();
                    if (!deselect)
                    {
                        SelectedItems.Add(data);
                        added.Add(data);
                    }
                    SelectedItem = deselect ? null : data;
                    break;
            }
            SelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(added, removed));
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent == null || _loaded)
                return;
            _loaded = true;
            Loaded?.Invoke(this, new ListViewLoadedEventArgs());
        }

        /// <summary>Makes a cell for each row from the group header or item template (a view is put in a ViewCell).</summary>
        sealed class RowTemplateSelector : DataTemplateSelector
        {
            readonly SfListView _owner;
            readonly Dictionary<DataTemplate, DataTemplate> _cellTemplates = new Dictionary<DataTemplate, DataTemplate>();
            readonly DataTemplate _textCell = new DataTemplate(() =>
            {
                var cell = new TextCell();
                cell.SetBinding(TextCell.TextProperty, ".");
                return cell;
            });

            public RowTemplateSelector(SfListView owner) => _owner = owner;

            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                var template = item is GroupResult ? _owner.GroupHeaderTemplate : _owner.ItemTemplate;
                if (template is DataTemplateSelector selector)
                    template = selector.SelectTemplate(item, _owner);
                if (template == null)
                    return _textCell;
                if (!_cellTemplates.TryGetValue(template, out var cellTemplate))
                {
                    cellTemplate = new DataTemplate(() =>
                    {
                        var content = template.CreateContent();
                        var cell = content as Cell ?? new ViewCell { View = (View)content };
                        AddGestures(cell);
                        return cell;
                    });
                    _cellTemplates[template] = cellTemplate;
                }
                return cellTemplate;
            }

            /// <summary>A long press and the swipes, offered as the row's context actions.</summary>
            void AddGestures(Cell cell)
            {
                var hold = new MenuItem { Text = "Hold" };
                hold.Clicked += (s, e) => _owner.Hold(cell.BindingContext);
                cell.ContextActions.Add(hold);
                foreach (var direction in new[] { SwipeDirection.Left, SwipeDirection.Right })
                {
                    var swipe = new MenuItem { Text = "Swipe " + direction.ToString().ToLowerInvariant() };
                    swipe.Clicked += (s, e) => _owner.Swipe(cell.BindingContext, direction);
                    cell.ContextActions.Add(swipe);
                }
                if (_owner.DragStartMode == DragStartMode.None)
                    return;
                foreach (var step in new[] { -1, 1 })
                {
                    var drag = new MenuItem { Text = step < 0 ? "Drag up" : "Drag down" };
                    drag.Clicked += (s, e) => _owner.Drag(cell, step);
                    cell.ContextActions.Add(drag);
                }
            }
        }
    }

    public abstract class LayoutBase
    {
        protected LayoutBase(SfListView listView) => ListView = listView;

        protected SfListView ListView { get; }

        public void ScrollToRowIndex(int rowIndex, bool disableAnimation = false)
        {
            if (rowIndex >= 0 && rowIndex < ListView.VisibleRows.Count)
                ListView.ScrollTo(ListView.VisibleRows[rowIndex], ScrollToPosition.MakeVisible, !disableAnimation);
        }
    }

    public class LinearLayout : LayoutBase
    {
        public LinearLayout(SfListView listView) : base(listView)
        {
        }
    }

    public class DragDropController
    {
        public bool UpdateSource { get; set; }
    }

    /// <summary>The handle a row is dragged by.</summary>
    public class DragIndicatorView : ContentView
    {
        public SfListView ListView { get; set; }
    }
}
