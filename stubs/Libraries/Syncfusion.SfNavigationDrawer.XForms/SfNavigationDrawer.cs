// Stands in for Syncfusion SfNavigationDrawer: the main content, with the drawer (header, content, footer) shown over it while open.
using Xamarin.Forms;

namespace Syncfusion.SfNavigationDrawer.XForms
{
    public enum Position { Left, Right, Top, Bottom }

    public enum Transition { SlideOnTop, Push, Reveal }

    public class SfNavigationDrawer : ContentView
    {
        static BindableProperty Create<T>(string name, T defaultValue = default, BindingMode mode = BindingMode.OneWay) =>
            BindableProperty.Create(name, typeof(T), typeof(SfNavigationDrawer), defaultValue, mode,
                propertyChanged: (b, o, n) => ((SfNavigationDrawer)b).Arrange(o is View || n is View));

        public static readonly BindableProperty ContentViewProperty = Create<View>(nameof(ContentView));
        public static readonly BindableProperty DrawerContentViewProperty = Create<View>(nameof(DrawerContentView));
        public static readonly BindableProperty DrawerHeaderViewProperty = Create<View>(nameof(DrawerHeaderView));
        public static readonly BindableProperty DrawerFooterViewProperty = Create<View>(nameof(DrawerFooterView));
        public static readonly BindableProperty IsOpenProperty = Create<bool>(nameof(IsOpen), mode: BindingMode.TwoWay);
        public static readonly BindableProperty PositionProperty = Create(nameof(Position), XForms.Position.Left);
        public static readonly BindableProperty TransitionProperty = Create(nameof(Transition), XForms.Transition.SlideOnTop);
        public static readonly BindableProperty DrawerWidthProperty = Create(nameof(DrawerWidth), 200f);
        public static readonly BindableProperty DrawerHeightProperty = Create(nameof(DrawerHeight), 500f);
        public static readonly BindableProperty DrawerHeaderHeightProperty = Create(nameof(DrawerHeaderHeight), 100f);
        public static readonly BindableProperty DrawerFooterHeightProperty = Create(nameof(DrawerFooterHeight), 0f);
        public static readonly BindableProperty AnimationDurationProperty = Create(nameof(AnimationDuration), 400);
        public static readonly BindableProperty AnimationEasingProperty = Create(nameof(AnimationEasing), Easing.Linear);
        public static readonly BindableProperty TouchThresholdProperty = Create(nameof(TouchThreshold), 0);

        readonly Grid _layout = new Grid();
        readonly StackLayout _drawer = new StackLayout { Spacing = 0, BackgroundColor = Color.White };

        public SfNavigationDrawer()
        {
            Content = _layout;
            Arrange(true);
        }

        public View ContentView { get => (View)GetValue(ContentViewProperty); set => SetValue(ContentViewProperty, value); }
        public View DrawerContentView { get => (View)GetValue(DrawerContentViewProperty); set => SetValue(DrawerContentViewProperty, value); }
        /// <summary>Another name for DrawerContentView.</summary>
        public View DrawerView { get => DrawerContentView; set => DrawerContentView = value; }
        public View DrawerHeaderView { get => (View)GetValue(DrawerHeaderViewProperty); set => SetValue(DrawerHeaderViewProperty, value); }
        public View DrawerFooterView { get => (View)GetValue(DrawerFooterViewProperty); set => SetValue(DrawerFooterViewProperty, value); }
        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
        public Position Position { get => (Position)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }
        public Transition Transition { get => (Transition)GetValue(TransitionProperty); set => SetValue(TransitionProperty, value); }
        public float DrawerWidth { get => (float)GetValue(DrawerWidthProperty); set => SetValue(DrawerWidthProperty, value); }
        public float DrawerHeight { get => (float)GetValue(DrawerHeightProperty); set => SetValue(DrawerHeightProperty, value); }
        public float DrawerHeaderHeight { get => (float)GetValue(DrawerHeaderHeightProperty); set => SetValue(DrawerHeaderHeightProperty, value); }
        public float DrawerFooterHeight { get => (float)GetValue(DrawerFooterHeightProperty); set => SetValue(DrawerFooterHeightProperty, value); }
        public int AnimationDuration { get => (int)GetValue(AnimationDurationProperty); set => SetValue(AnimationDurationProperty, value); }
        public Easing AnimationEasing { get => (Easing)GetValue(AnimationEasingProperty); set => SetValue(AnimationEasingProperty, value); }
        public int TouchThreshold { get => (int)GetValue(TouchThresholdProperty); set => SetValue(TouchThresholdProperty, value); }

        public void ToggleDrawer() => IsOpen = !IsOpen;

        /// <summary>Puts the content and, while open, the drawer in place.</summary>
        void Arrange(bool views)
        {
            if (_layout == null)
                return;
            _drawer.WidthRequest = DrawerWidth;
            _drawer.HorizontalOptions = Position == Position.Right ? LayoutOptions.End : LayoutOptions.Start;
            _drawer.IsVisible = IsOpen;
            if (!views)
                return;
            _drawer.Children.Clear();
            foreach (var part in new[] { DrawerHeaderView, DrawerContentView, DrawerFooterView })
                if (part != null)
                    _drawer.Children.Add(part);
            _layout.Children.Clear();
            if (ContentView != null)
                _layout.Children.Add(ContentView);
            _layout.Children.Add(_drawer);
        }
    }
}
