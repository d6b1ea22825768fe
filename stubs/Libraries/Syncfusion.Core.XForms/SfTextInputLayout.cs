// Stands in for Syncfusion SfTextInputLayout: a frame around one input view, whose hint shows as the entry's placeholder.
using Xamarin.Forms;

namespace Syncfusion.XForms.TextInputLayout
{
    public enum ContainerType { Filled, Outlined, None }

    [ContentProperty(nameof(InputView))]
    public class SfTextInputLayout : ContentView
    {
        static BindableProperty Create<T>(string name, T defaultValue = default) =>
            BindableProperty.Create(name, typeof(T), typeof(SfTextInputLayout), defaultValue,
                propertyChanged: (b, o, n) => ((SfTextInputLayout)b).ShowHint());

        public static readonly BindableProperty InputViewProperty = Create<View>(nameof(InputView));
        public static readonly BindableProperty HintProperty = Create<string>(nameof(Hint));
        public static readonly BindableProperty ContainerTypeProperty = Create(nameof(ContainerType), TextInputLayout.ContainerType.Filled);
        public static readonly BindableProperty InputViewPaddingProperty = Create<Thickness>(nameof(InputViewPadding));
        public static readonly BindableProperty OutlineCornerRadiusProperty = Create<double>(nameof(OutlineCornerRadius));
        public static readonly BindableProperty UnfocusedColorProperty = Create(nameof(UnfocusedColor), Color.Default);
        public static readonly BindableProperty UnfocusedStrokeWidthProperty = Create<double>(nameof(UnfocusedStrokeWidth));

        public View InputView { get => (View)GetValue(InputViewProperty); set => SetValue(InputViewProperty, value); }
        public string Hint { get => (string)GetValue(HintProperty); set => SetValue(HintProperty, value); }
        public ContainerType ContainerType { get => (ContainerType)GetValue(ContainerTypeProperty); set => SetValue(ContainerTypeProperty, value); }
        public Thickness InputViewPadding { get => (Thickness)GetValue(InputViewPaddingProperty); set => SetValue(InputViewPaddingProperty, value); }
        public double OutlineCornerRadius { get => (double)GetValue(OutlineCornerRadiusProperty); set => SetValue(OutlineCornerRadiusProperty, value); }
        public Color UnfocusedColor { get => (Color)GetValue(UnfocusedColorProperty); set => SetValue(UnfocusedColorProperty, value); }
        public double UnfocusedStrokeWidth { get => (double)GetValue(UnfocusedStrokeWidthProperty); set => SetValue(UnfocusedStrokeWidthProperty, value); }

        void ShowHint()
        {
            if (Content != InputView)
                Content = InputView;
            if (InputView is Entry entry && !string.IsNullOrEmpty(Hint) && string.IsNullOrEmpty(entry.Placeholder))
                entry.Placeholder = Hint;
        }
    }
}
