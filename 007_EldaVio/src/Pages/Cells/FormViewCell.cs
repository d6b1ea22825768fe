/*
 * Builds a list cell with two stacked, tail-truncated text rows bound to DisplayRow1 and
 * DisplayRow2, the second drawn in the blue font. The constructor lays out and binds the labels,
 * and moves them to the end side when Config.IsRTL is set. Each time the binding context changes,
 * the cell height is recomputed from the measured text of the bound rows, and the second row is
 * shown once it has text.
 */
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class FormViewCell : ViewCell
    {
        private readonly Label _label1, _label2;

        public FormViewCell()
        {
            _label1 = new Label { VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, LineBreakMode = LineBreakMode.TailTruncation, FontSize = StyleKit.Font.FontSize };
            _label2 = new Label { VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, LineBreakMode = LineBreakMode.TailTruncation, FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.BlueFont, IsVisible = false };
            var stack = new StackLayout { Spacing = 0, Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Children = { _label1, _label2 } };
            if (Config.IsRTL)
            {
                _label1.XAlign = TextAlignment.End;
                _label2.XAlign = TextAlignment.End;
                _label1.HorizontalOptions = LayoutOptions.EndAndExpand;
                _label2.HorizontalOptions = LayoutOptions.EndAndExpand;
                stack.HorizontalOptions = LayoutOptions.EndAndExpand;
            }
            _label1.SetBinding(Label.TextProperty, "DisplayRow1");
            _label2.SetBinding(Label.TextProperty, "DisplayRow2");
            // The inner frame adds 5 units of horizontal padding, and the outer transparent
            // frame's 3-unit bottom padding leaves a gap below each row.
            var view = new Frame { Padding = new Thickness(5, 0), HasShadow = false, Content = stack };
            View = new Frame { Padding = new Thickness(0, 0, 0, 3), HasShadow = false, BackgroundColor = Color.Transparent, Content = view };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
	        int adviceMessageWidth = 10;
	        int lineWidth = 2;
            // For example, a screen 400 wide gives 400 - 10 - 2 - 50 = 338 as the width the text
            // is measured against.
            double width = Config.ScreenSize.Width - adviceMessageWidth - lineWidth - 50;
            Height = 10 + (int)TextMeter.MeasureTextSize(_label1.Text, width, StyleKit.Font.FontSize).Height;
            // Row two adds its measured height only when it is non-empty, and only then is it made
            // visible.
            if (!string.IsNullOrEmpty(_label2.Text))
            {
                Height += (int)TextMeter.MeasureTextSize(_label2.Text, width, StyleKit.Font.FontSize).Height;
                _label2.IsVisible = true;
            }
        }
    }
}
