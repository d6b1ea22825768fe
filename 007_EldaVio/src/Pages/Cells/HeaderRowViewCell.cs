/*
 * Renders a bold section-heading row whose text is bound to the context's Item1 and sits inside
 * two nested frames. The row height is recomputed from the measured height of that text each time
 * the binding context changes.
 */
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class HeaderRowViewCell : ViewCell
    {
        private readonly Label _label;

        public HeaderRowViewCell()
        {
            _label = new Label() { VerticalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.FillAndExpand, FontSize = StyleKit.Font.HeaderFontSize, FontAttributes = FontAttributes.Bold, FontFamily = "Poppins-SemiBold", TextColor = StyleKit.Colors.PageHeaderText, Margin = 3d };
            _label.SetBinding(Label.TextProperty, "Item1");
            var layout = new Frame() { Padding = new Thickness(5, 0), HasShadow=false, BackgroundColor=StyleKit.Colors.White, Content = _label };
            // The outer transparent frame's 2-unit bottom padding leaves a gap under the white
            // inner frame, so consecutive rows appear visually separated.
            View = new Frame() { Padding = new Thickness(0, 0, 0, 2.0), HasShadow=false, BackgroundColor=Color.Transparent, Content = layout };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Adds 15 to the measured height truncated to int, measured against the full screen
            // width at the regular font size; e.g. 40.7 gives 15 + 40 = 55.
            Height = 15 + (int)TextMeter.MeasureTextSize(_label.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
        }
    }
}
