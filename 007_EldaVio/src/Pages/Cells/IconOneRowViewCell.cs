/*
 * Builds a one-line list cell that pairs an image bound to IconName with a label bound to Title.
 * The icon sits before the label, or after it when Config.IsRTL is set, so in either case it is on
 * the side where reading starts.
 */
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class IconOneRowViewCell : ViewCell
    {
        private readonly Label _label;

        public IconOneRowViewCell()
        {
            var icon = new Image { Margin = 5 };
            _label = new Label { Margin = new Thickness(0, 10), VerticalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.FillAndExpand, FontSize = StyleKit.Font.FontSize };
            var stack = new StackLayout { Spacing = 0, Orientation = StackOrientation.Horizontal, VerticalOptions = LayoutOptions.FillAndExpand };
            // In right-to-left mode the label is end-aligned and added first, which puts the icon
            // at the far right of the horizontal stack.
            if (Config.IsRTL)
            {
                _label.HorizontalTextAlignment = TextAlignment.End;
                _label.HorizontalOptions = LayoutOptions.EndAndExpand;
                stack.Children.Add(_label);
                stack.Children.Add(icon);
            }
            else
            {
                stack.Children.Add(icon);
                stack.Children.Add(_label);
            }
            icon.SetBinding(Image.SourceProperty, "IconName");
            _label.SetBinding(Label.TextProperty, "Title");
            var view = new Frame { Padding = new Thickness(5, 0), HasShadow = false, BackgroundColor = StyleKit.Colors.White, Content = stack };
            // The outer transparent frame's 2-unit bottom padding shows as a gap between the white
            // rows.
            View = new Frame { Padding = new Thickness(0, 0, 0, 2), HasShadow = false, BackgroundColor = Color.Transparent, Content = view };
        }
    }
}
