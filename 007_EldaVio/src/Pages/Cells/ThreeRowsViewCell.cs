/*
 * Shows three bound texts, DisplayRow1 to DisplayRow3, side by side in one horizontal line with no
 * spacing between them. The first text is blue, and each is cut with an ellipsis when too long. In
 * right-to-left mode all three are aligned and pushed toward the end of the line. The row height
 * is recomputed on every context change as the sum of the three texts' measured heights.
 */
using Microsoft.AppCenter.Crashes;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class ThreeRowsViewCell : ViewCell
    {
        private readonly Label _label1, _label2, _label3;

        public ThreeRowsViewCell()
        {
            _label1 = new Label() { LineBreakMode = LineBreakMode.TailTruncation, VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.BlueFont };
            _label2 = new Label() { LineBreakMode = LineBreakMode.TailTruncation, VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, FontSize = StyleKit.Font.FontSize };
            _label3 = new Label() { LineBreakMode = LineBreakMode.TailTruncation, VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, FontSize = StyleKit.Font.FontSize };
            var layout = new StackLayout() { Spacing = 0, Orientation = StackOrientation.Horizontal, VerticalOptions = LayoutOptions.CenterAndExpand, Children = {
                     _label1,_label2,_label3,
                    }
            };
            // Config.IsRTL is read once at construction, so a cell keeps the alignment it was
            // built with if the setting changes later.
            if (Config.IsRTL)
            {
                _label1.XAlign = TextAlignment.End;
                _label2.XAlign = TextAlignment.End;
                _label3.XAlign = TextAlignment.End;
                _label1.HorizontalOptions = LayoutOptions.EndAndExpand;
                _label2.HorizontalOptions = LayoutOptions.EndAndExpand;
                _label3.HorizontalOptions = LayoutOptions.EndAndExpand;
            }

            _label1.SetBinding(Label.TextProperty, "DisplayRow1");
            _label2.SetBinding(Label.TextProperty, "DisplayRow2");
            _label3.SetBinding(Label.TextProperty, "DisplayRow3");

            var layout2 = new Frame() { Padding = new Thickness(5, 0), HasShadow = false, BackgroundColor = StyleKit.Colors.White, Content = layout };
            View = new Frame() { Padding = new Thickness(0, 0, 0, 2.0), HasShadow = false, BackgroundColor = Color.Transparent, Content = layout2 };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Each text is measured against the full screen width at the regular font size, with
            // no padding added and no rounding; e.g. 18.5, 18.5 and 37 give 74.
            Height = TextMeter.MeasureTextSize(_label1.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
            Height += TextMeter.MeasureTextSize(_label2.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
            Height += TextMeter.MeasureTextSize(_label3.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
        }
    }
}
