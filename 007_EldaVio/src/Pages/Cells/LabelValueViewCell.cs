/*
 * Shows a two-column row: a bold label bound to Item1 on the left and a value bound to Item2 on
 * the right, each cut with an ellipsis when too long. The two labels' width requests are computed
 * once in the constructor from the screen width. The grid itself splits its columns 40/60 by star
 * sizing.
 */
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class LabelValueViewCell : ViewCell
    {
        /// <summary>
        /// Horizontal space subtracted from the screen width before that width is split between the
        /// two labels.
        /// </summary>
        const int _totalPadding = 12;

        private readonly int _labelWidth, _valueWidth;
        private readonly Label _label1, _label2;

        public LabelValueViewCell()
        {
            // The width requests are 35% and 65% of the width left after padding, each truncated
            // to int; on a 372-wide screen, 360 remains, giving 126 and 234.
            _labelWidth = (int)((Config.ScreenSize.Width - _totalPadding) * 0.35);
            _valueWidth = (int)((Config.ScreenSize.Width - _totalPadding) * 0.65);
            _label1 = new Label() { WidthRequest = _labelWidth, LineBreakMode = LineBreakMode.TailTruncation, VerticalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.FillAndExpand, FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.PageHeaderText, FontFamily = "Poppins-SemiBold", FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.Start, HorizontalTextAlignment = TextAlignment.Start, Margin = 3d };
            _label2 = new Label() { WidthRequest = _valueWidth, LineBreakMode = LineBreakMode.TailTruncation, VerticalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.FillAndExpand, FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.OcInfoTextPaleBlack, HorizontalTextAlignment = TextAlignment.Start, HorizontalOptions = LayoutOptions.Start, Margin = 3d };
            var layout = new Grid()
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(0.4, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(0.6, GridUnitType.Star)},
                }
            };
            layout.Children.Add(_label1, 0, 0);
            layout.Children.Add(_label2, 1, 0);

            _label1.SetBinding(Label.TextProperty, "Item1");
            _label2.SetBinding(Label.TextProperty, "Item2");

            var layout2 = new Frame() { Padding = new Thickness(5, 0), HasShadow = false, BackgroundColor = StyleKit.Colors.White, Content = layout };
            // The same double frame as the other cells: white content above a transparent 2-unit
            // bottom gap that separates rows.
            View = new Frame() { Padding = new Thickness(0, 0, 0, 2.0), HasShadow = false, BackgroundColor = Color.Transparent, Content = layout2 };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }
    }
}
