/*
 * Shows a bold caption from Item1 and a value from Item2 side by side, followed by an arrow image.
 * The arrow points left in right-to-left mode and right otherwise. The row height is recomputed on
 * each context change from the measured heights of both texts plus a fixed margin.
 */
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class TwoRowsWithActionViewCell : ViewCell
    {
        readonly Label _label1, _label2;

        public TwoRowsWithActionViewCell()
        {
            // Holds the direction arrow; its source is assigned below once the layout direction
            // has been checked.
            var diplomat = new Image();

            _label1 = new Label() { YAlign = TextAlignment.Center, FontSize = StyleKit.Font.FontSize, FontAttributes = FontAttributes.Bold, FontFamily = "Poppins-SemiBold", TextColor = StyleKit.Colors.PageHeaderText, Margin = 3d };
            _label2 = new Label() { YAlign = TextAlignment.Center, FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.OcInfoTextPaleBlack, Margin = 3d };
            var layout1 = new StackLayout()
            {
                Spacing = 5,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = {_label1, _label2}
            };


            var layout = new StackLayout() { Orientation = StackOrientation.Horizontal,
                                             Children =
                     {
                         layout1,
                         diplomat,
                    }
            };

             _label1.SetBinding(Label.TextProperty, "Item1");
            _label2.SetBinding(Label.TextProperty, "Item2");


            // The direction is chosen once per cell at construction, so a later change to
            // Config.IsRTL does not affect cells already built.
            if (Config.IsRTL)
            {
                diplomat.Source = StyleKit.Icons.ArrowLeft;
            }
            else
            {
                diplomat.Source = StyleKit.Icons.ArrowRight;
            }


            var layout2 = new Frame() { Padding = new Thickness(5, 0), HasShadow = false, BackgroundColor = StyleKit.Colors.White, Content = layout };
            View = new Frame() { Padding = new Thickness(0, 0, 0, 2.0), HasShadow = false, BackgroundColor = Color.Transparent, Content = layout2 };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Adds 15 to each measurement truncated to int, both measured at full screen width;
            // e.g. 20.6 and 18.4 give 15 + 20 + 18 = 53.
            Height = 15 + (int)TextMeter.MeasureTextSize(_label1.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
            Height += (int)TextMeter.MeasureTextSize(_label2.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
        }
    }
}
