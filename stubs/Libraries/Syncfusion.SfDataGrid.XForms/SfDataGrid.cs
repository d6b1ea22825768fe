// Stands in for Syncfusion SfDataGrid: a Xamarin.Forms Grid of labels, a header row and one row per record.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public enum ColumnSizer { None, LastColumnFill, Star, Auto, SizeToHeader, SizeToCells }

    public enum GridLinesVisibility { None, Horizontal, Vertical, Both }

    public enum VerticalOverScrollMode { Bounce, None }

    public class DefaultStyle
    {
        public GridLinesVisibility GridLinesVisibility { get; set; }
        public Color HeaderBackgroundColor { get; set; }
        public float GridCellBorderWidth { get; set; }
        public float HeaderCellBorderWidth { get; set; }
    }

    public class GridColumn : BindableObject
    {
        public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(GridColumn),
            propertyChanged: (b, o, n) => ((GridColumn)b).Grid?.Refresh());
        public static readonly BindableProperty IsHiddenProperty = BindableProperty.Create(nameof(IsHidden), typeof(bool), typeof(GridColumn), false,
            propertyChanged: (b, o, n) => ((GridColumn)b).Grid?.Refresh());

        public string HeaderText { get => (string)GetValue(HeaderTextProperty); set => SetValue(HeaderTextProperty, value); }
        public bool IsHidden { get => (bool)GetValue(IsHiddenProperty); set => SetValue(IsHiddenProperty, value); }
        public string MappingName { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.Start;

        internal SfDataGrid Grid { get; set; }
    }

    public class GridTextColumn : GridColumn
    {
    }

    public class AutoGeneratingColumnEventArgs : EventArgs
    {
        public AutoGeneratingColumnEventArgs(GridColumn column) => Column = column;

        public GridColumn Column { get; }
        public bool Cancel { get; set; }
    }

    public class QueryRowHeightEventArgs : EventArgs
    {
        public QueryRowHeightEventArgs(int rowIndex, double height)
        {
            RowIndex = rowIndex;
            Height = height;
        }

        public int RowIndex { get; }
        public double Height { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>The records the grid shows.</summary>
    public class CollectionViewAdv
    {
        internal CollectionViewAdv(List<object> records) => Records = records;

        public List<object> Records { get; }
    }

    public class SfDataGrid : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfDataGrid),
            propertyChanged: (b, o, n) => ((SfDataGrid)b).Refresh());

        public SfDataGrid()
        {
            RowSpacing = 0;
            ColumnSpacing = 0;
            Columns.CollectionChanged += (s, e) =>
            {
                foreach (var column in Columns)
                {
                    column.Grid = this;
                    SetInheritedBindingContext(column, BindingContext);
                }
                Refresh();
            };
        }

        public event EventHandler<AutoGeneratingColumnEventArgs> AutoGeneratingColumn;
        public event EventHandler<QueryRowHeightEventArgs> QueryRowHeight;

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public ObservableCollection<GridColumn> Columns { get; } = new ObservableCollection<GridColumn>();
        public bool AutoGenerateColumns { get; set; } = true;
        public ColumnSizer ColumnSizer { get; set; }
        public double DefaultColumnWidth { get; set; } = 100;
        public double RowHeight { get; set; } = 48;
        public DefaultStyle GridStyle { get; set; } = new DefaultStyle();
        public VerticalOverScrollMode VerticalOverScrollMode { get; set; }
        public bool VerticalScrollBarVisibility { get; set; } = true;
        public CollectionViewAdv View { get; private set; } = new CollectionViewAdv(new List<object>());

        /// <summary>The height of a row; row 0 is the header.</summary>
        public double GetRowHeight(int rowIndex) => RowHeight;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var column in Columns)
                SetInheritedBindingContext(column, BindingContext);
        }

        List<GridColumn> _generated = new List<GridColumn>();
        object _generatedFor;

        internal void Refresh()
        {
            var records = ItemsSource is DataView dataView ? dataView.Cast<object>().ToList()
                : (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            View = new CollectionViewAdv(records);
            var columns = Columns.ToList();
            if (AutoGenerateColumns)
            {
                if (!ReferenceEquals(_generatedFor, ItemsSource))
                {
                    _generatedFor = ItemsSource;
                    _generated = new List<GridColumn>();
                    foreach (var name in ColumnNames(ItemsSource, records))
                    {
                        var args = new AutoGeneratingColumnEventArgs(new GridTextColumn { MappingName = name, HeaderText = name });
                        AutoGeneratingColumn?.Invoke(this, args);
                        if (!args.Cancel)
                            _generated.Add(args.Column);
                    }
                }
                columns.AddRange(_generated.Where(g => columns.All(c => c.MappingName != g.MappingName)));
            }
            columns = columns.Where(c => !c.IsHidden).ToList();

            Children.Clear();
            RowDefinitions.Clear();
            ColumnDefinitions.Clear();
            foreach (var column in columns)
                ColumnDefinitions.Add(new ColumnDefinition { Width = ColumnSizer == ColumnSizer.None ? new GridLength(DefaultColumnWidth) : GridLength.Auto });
            for (var row = 0; row <= records.Count; row++)
            {
                var args = new QueryRowHeightEventArgs(row, RowHeight);
                QueryRowHeight?.Invoke(this, args);
                RowDefinitions.Add(new RowDefinition { Height = args.Handled ? args.Height : RowHeight });
                for (var col = 0; col < columns.Count; col++)
                {
                    var text = row == 0 ? columns[col].HeaderText ?? columns[col].MappingName : CellText(records[row - 1], columns[col].MappingName);
                    Children.Add(new Label
                    {
                        Text = text,
                        HorizontalTextAlignment = columns[col].TextAlignment,
                        FontAttributes = row == 0 ? FontAttributes.Bold : FontAttributes.None,
                        BackgroundColor = row == 0 ? GridStyle.HeaderBackgroundColor : Color.Default
                    }, col, row);
                }
            }
        }

        static IEnumerable<string> ColumnNames(object source, List<object> records)
        {
            if (source is DataView dataView)
                return dataView.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName);
            var first = records.FirstOrDefault();
            return first == null ? Enumerable.Empty<string>() : first.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name);
        }

        static string CellText(object record, string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (record is DataRowView row)
                return row.Row.Table.Columns.Contains(name) ? row[name]?.ToString() : null;
            return record?.GetType().GetProperty(name)?.GetValue(record)?.ToString();
        }
    }
}

namespace Syncfusion.Data.Extensions
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}
