using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.GlobalsX
{
    /// <summary>
    /// The label of a form field, followed by a red asterisk when the field is required.
    /// </summary>
    public class OcLabelControl : ContentView
    {
        public static readonly BindableProperty LabelProperty =
            BindableProperty.Create(nameof(Label), typeof(string), typeof(OcLabelControl));

        public static readonly BindableProperty IsRequiredProperty =
            BindableProperty.Create(nameof(IsRequired), typeof(bool), typeof(OcLabelControl), false);

        public OcLabelControl()
        {
            var label = new Label { FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.LabelDefaultFontColor, LineBreakMode = LineBreakMode.WordWrap };
            label.SetBinding(Xamarin.Forms.Label.TextProperty, new Binding(nameof(Label), source: this));
            var requiredMark = new Label { Text = "*", FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.Red };
            requiredMark.SetBinding(IsVisibleProperty, new Binding(nameof(IsRequired), source: this));
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 2, Children = { label, requiredMark } };
        }

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public bool IsRequired
        {
            get => (bool)GetValue(IsRequiredProperty);
            set => SetValue(IsRequiredProperty, value);
        }
    }
}
