/*
 * Builds a single-label list cell bound to Name, and sizes its height from the measured text after
 * each binding change.
 */
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class OneRowViewCell : ViewCell
    {
        private readonly Label _label;

        public OneRowViewCell()
        {
            _label = new Label { VerticalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.FillAndExpand, FontSize = StyleKit.Font.FontSize };
            _label.SetBinding(Label.TextProperty, "Name");
            var view = new Frame { Padding = new Thickness(5, 0), HasShadow = false, BackgroundColor = StyleKit.Colors.White, Content = _label };
            View = new Frame { Padding = new Thickness(0, 0, 0, 2), HasShadow = false, BackgroundColor = Color.Transparent, Content = view };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The base call above has already passed the new context to the label, so the bound
            // text is current here; text containing a Hebrew letter is laid out right to left.
            if (MyUtils.IsContainHebrewLetter(_label.Text))
            {
                _label.FlowDirection = FlowDirection.RightToLeft;
            }

            // The text is measured against the full screen width, and 15 is added to the measured
            // height.
            Height = 15 + (int)TextMeter.MeasureTextSize(_label.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
        }
    }
}
