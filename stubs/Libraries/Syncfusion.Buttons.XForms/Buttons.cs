// Stands in for Syncfusion's buttons: SfButton, SfRadioButton and SfRadioGroup, SfSegmentedControl.
using System;
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    /// <summary>A button whose face may be a view.</summary>
    public class SfButton : Button
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(SfButton));
        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(SfButton), TextAlignment.Center);
        public static readonly BindableProperty VerticalTextAlignmentProperty =
            BindableProperty.Create(nameof(VerticalTextAlignment), typeof(TextAlignment), typeof(SfButton), TextAlignment.Center);

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        public TextAlignment VerticalTextAlignment { get => (TextAlignment)GetValue(VerticalTextAlignmentProperty); set => SetValue(VerticalTextAlignmentProperty, value); }
    }

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(bool? isChecked) => IsChecked = isChecked;

        public bool? IsChecked { get; }
    }

    /// <summary>A radio button with a text; buttons in one group check one at a time.</summary>
    public class SfRadioButton : RadioButton
    {
        public SfRadioButton()
        {
            CheckedChanged += (s, e) => StateChanged?.Invoke(this, new StateChangedEventArgs(e.Value));
        }

        public event EventHandler<StateChangedEventArgs> StateChanged;

        public string Text { get => Content as string; set => Content = value; }
    }

    public class SfRadioGroup : StackLayout
    {
    }

    public class SelectionIndicatorSettings : BindableObject
    {
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(SelectionIndicatorSettings), Color.Default);

        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(int index, object value)
        {
            Index = index;
            Value = value;
        }

        public int Index { get; }
        public object Value { get; }
    }

    /// <summary>A row of segments, one button per item; tapping one selects it.</summary>
    public class SfSegmentedControl : ContentView
    {
        static BindableProperty Create<T>(string name, T defaultValue = default, BindingMode mode = BindingMode.OneWay,
            BindableProperty.BindingPropertyChangedDelegate changed = null) =>
            BindableProperty.Create(name, typeof(T), typeof(SfSegmentedControl), defaultValue, mode, propertyChanged: changed);

        public static readonly BindableProperty ItemsSourceProperty = Create<IEnumerable>(nameof(ItemsSource),
            changed: (b, o, n) => ((SfSegmentedControl)b).ShowSegments());
        public static readonly BindableProperty SelectedIndexProperty = Create(nameof(SelectedIndex), -1, BindingMode.TwoWay,
            (b, o, n) => ((SfSegmentedControl)b).OnSelected((int)n));
        public static readonly BindableProperty FontSizeProperty = Create(nameof(FontSize), 14d);
        public static readonly BindableProperty FontColorProperty = Create(nameof(FontColor), Color.Default);
        public static readonly BindableProperty VisibleSegmentsCountProperty = Create<int>(nameof(VisibleSegmentsCount));
        public static readonly BindableProperty CornerRadiusProperty = Create<double>(nameof(CornerRadius));
        public static readonly BindableProperty SegmentBorderColorProperty = Create(nameof(SegmentBorderColor), Color.Default);
        public static readonly BindableProperty BorderColorProperty = Create(nameof(BorderColor), Color.Default);
        public static readonly BindableProperty BorderThicknessProperty = Create<double>(nameof(BorderThickness));
        public static readonly BindableProperty SelectionIndicatorSettingsProperty = Create<SelectionIndicatorSettings>(nameof(SelectionIndicatorSettings));

        readonly StackLayout _segments = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };

        public SfSegmentedControl()
        {
            Content = _segments;
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public Color FontColor { get => (Color)GetValue(FontColorProperty); set => SetValue(FontColorProperty, value); }
        public int VisibleSegmentsCount { get => (int)GetValue(VisibleSegmentsCountProperty); set => SetValue(VisibleSegmentsCountProperty, value); }
        public double CornerRadius { get => (double)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public Color SegmentBorderColor { get => (Color)GetValue(SegmentBorderColorProperty); set => SetValue(SegmentBorderColorProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderThickness { get => (double)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public SelectionIndicatorSettings SelectionIndicatorSettings { get => (SelectionIndicatorSettings)GetValue(SelectionIndicatorSettingsProperty); set => SetValue(SelectionIndicatorSettingsProperty, value); }

        void ShowSegments()
        {
            _segments.Children.Clear();
            var index = 0;
            foreach (var item in ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
            {
                var segmentIndex = index++;
                var segment = new Button { Text = item?.ToString() };
                segment.Clicked += (s, e) => SelectedIndex = segmentIndex;
                _segments.Children.Add(segment);
            }
        }

        void OnSelected(int index)
        {
            var items = ItemsSource?.Cast<object>().ToList();
            var value = items != null && index >= 0 && index < items.Count ? items[index] : null;
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(index, value));
        }
    }
}
