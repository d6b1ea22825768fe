/*
 * Builds a list cell with an icon bound to IconName beside up to three stacked, tail-truncated
 * text rows bound to DisplayRow1 through DisplayRow3, the first row in the blue font. When
 * Config.IsRTL is set, the rows are end-aligned and the icon is placed after them. After each
 * binding change the cell height is rebuilt from the measured rows, and the third row is counted
 * and shown only when it has text.
 */
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class SentItemsViewCell : ViewCell
    {
        private readonly Label _label1, _label2, _label3;

        public SentItemsViewCell()
        {
            var icon = new Image();
            _label1 = new Label { VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.BlueFont};
            _label2 = new Label { VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = StyleKit.Font.FontSize };
            _label3 = new Label { VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = StyleKit.Font.FontSize, IsVisible = false };
            // CenterAndExpand keeps the label column in the vertical middle of the row beside the
            // icon.
            var labelsStackLayout = new StackLayout { Spacing = 0, Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.CenterAndExpand, Children = { _label1, _label2, _label3 } };

            var stack = new StackLayout { Orientation = StackOrientation.Horizontal };
            if (Config.IsRTL)
            {
                _label1.XAlign = TextAlignment.End;
                _label2.XAlign = TextAlignment.End;
                _label3.XAlign = TextAlignment.End;
                _label1.HorizontalOptions = LayoutOptions.EndAndExpand;
                _label2.HorizontalOptions = LayoutOptions.EndAndExpand;
                _label3.HorizontalOptions = LayoutOptions.EndAndExpand;
                // The icon keeps its own size at the end, while the label column expands to take
                // the remaining width.
                icon.HorizontalOptions = LayoutOptions.End;
                labelsStackLayout.HorizontalOptions = LayoutOptions.EndAndExpand;
                stack.Children.Add(labelsStackLayout);
                stack.Children.Add(icon);
            }
            else
            {
                stack.Children.Add(icon);
                stack.Children.Add(labelsStackLayout);
            }

            icon.SetBinding(Image.SourceProperty, "IconName");
            _label1.SetBinding(Label.TextProperty, "DisplayRow1");
            _label2.SetBinding(Label.TextProperty, "DisplayRow2");
            _label3.SetBinding(Label.TextProperty, "DisplayRow3");
            var view = new Frame { Padding = new Thickness(5, 0), HasShadow = false, BackgroundColor = StyleKit.Colors.White, Content = stack };
            View = new Frame { Padding = new Thickness(0, 0, 0, 2), HasShadow = false, BackgroundColor = Color.Transparent, Content = view };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Rows one and two are always counted, each measured against the full screen width. If
            // each row measures 20, the height is 10 + 20 + 20 = 50, and a non-empty third row of
            // 20 raises it to 70.
            Height = 10 + (int)TextMeter.MeasureTextSize(_label1.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
            Height += (int)TextMeter.MeasureTextSize(_label2.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
            if (!string.IsNullOrEmpty(_label3.Text))
            {
                Height += (int)TextMeter.MeasureTextSize(_label3.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
                _label3.IsVisible = true;
            }
        }
    }
}
