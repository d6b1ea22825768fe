/*
 * Builds a list cell that shows a check or uncheck icon, a count label and a text label, all bound
 * to properties named Item2, Item3 and Item4 on the cell's binding context. The children are added
 * in reverse order for right-to-left layouts. Each time the binding context changes, the cell
 * height is recomputed from the measured height of the text label.
 */
using EldaVio.Converters;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class EmployeeMultiSelectionViewCell : ViewCell
    {
        private readonly Label _label;
        private readonly Label _countLabel;

        public EmployeeMultiSelectionViewCell()
        {
            var check = new Image { Margin = 5, Source = StyleKit.Icons.Check };
            var unCheck = new Image { Margin = 5, Source = StyleKit.Icons.UnCheck };
            _label = new Label { VerticalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.FillAndExpand, FontSize = StyleKit.Font.FontSize };
            _countLabel = new Label { VerticalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.FillAndExpand, FontSize = StyleKit.Font.FontSize };



            var content = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            // For right-to-left layouts both labels are end-aligned and added first, so the icons
            // come last; otherwise the icons lead and the count label precedes the text label.
            if (Config.IsRTL)
            {
                _label.HorizontalTextAlignment = TextAlignment.End;
                _label.HorizontalOptions = LayoutOptions.EndAndExpand;
                _countLabel.HorizontalTextAlignment = TextAlignment.End;
                _countLabel.HorizontalOptions = LayoutOptions.EndAndExpand;

                content.Children.Add(_label);
                content.Children.Add(_countLabel);
                content.Children.Add(check);
                content.Children.Add(unCheck);
            }
            else
            {
                content.Children.Add(check);
                content.Children.Add(unCheck);
                content.Children.Add(_countLabel);
                content.Children.Add(_label);
            }

            // Both images share the Item3 binding, one through the inverse converter, so when
            // Item3 is a bool only one of check and unCheck is visible.
            check.SetBinding(Image.IsVisibleProperty, "Item3");
            unCheck.SetBinding(Image.IsVisibleProperty, "Item3", converter:new InverseBooleanConverter());
            _label.SetBinding(Label.TextProperty, "Item2");
            _countLabel.SetBinding(Label.TextProperty, "Item4");

            // The inner white frame holds the content. The outer transparent frame's 2-unit bottom
            // padding leaves a visible gap between rows.
            var card = new Frame { HasShadow = false, Padding = new Thickness(5, 0), BackgroundColor = StyleKit.Colors.White, Content = content };
            View = new Frame { HasShadow = false, Padding = new Thickness(0, 0, 0, 2), BackgroundColor = Color.Transparent, Content = card };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The base call runs first so that _label.Text reflects the new Item2 before it is
            // measured at screen width. The cast truncates, so a measured height of 20.7 gives a
            // Height of 15 + 20 = 35.
            Height = 15 + (int) TextMeter.MeasureTextSize(_label.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
        }

    }
}
