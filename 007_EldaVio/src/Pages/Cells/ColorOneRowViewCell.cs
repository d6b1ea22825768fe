/*
 * Builds a list cell that shows a colored swatch next to a title, both bound from the cell's
 * binding context ("BackgroundColor" and "Title"). When the configuration is right-to-left, the
 * label comes first and the swatch second, so the swatch sits on the right. Tapping the white
 * inner frame makes it fade out and back in. The outer transparent frame adds a small gap below
 * each cell.
 */
using Xamarin.Forms;
using EldaVio.Shared.Globals;

namespace EldaVio.Pages.Cells
{
    public class ColorOneRowViewCell : ViewCell
    {
        private readonly Label _label;

        public ColorOneRowViewCell()
        {
            // The swatch has no fixed size set here; its color comes only from the binding applied
            // further down.
            var sep = new BoxView
            {
                Margin = 7,
                CornerRadius = 5
            };

            _label = new Label
            {
                Margin = new Thickness(0, 10),
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                FontSize = StyleKit.Font.FontSize
            };

            var holder = new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // In right-to-left mode the label is added before the swatch and pushed to the end, so
            // its text lines up against the swatch on the right-hand side.
            if (Config.IsRTL)
            {
                _label.HorizontalTextAlignment = TextAlignment.End;
                _label.HorizontalOptions = LayoutOptions.EndAndExpand;

                holder.Children.Add(_label);
                holder.Children.Add(sep);
            }
            else
            {
                holder.Children.Add(sep);
                holder.Children.Add(_label);
            }


            sep.SetBinding(BoxView.BackgroundColorProperty, "BackgroundColor");
            _label.SetBinding(Label.TextProperty, "Title");

            var tapGestureRecognizer = new TapGestureRecognizer();
            // The sender is the view that carries the recognizer, which is the white surface
            // frame. Each fade is awaited before the next starts, so the two 100 ms steps run one
            // after the other for about 200 ms of tap feedback.
            tapGestureRecognizer.Tapped += async (s, e) =>
            {
                var currFrame = s as Frame;
                if (s == null)
                {
                    return;
                }
                else
                {
                    await currFrame.FadeTo(0, 100);
                    await currFrame.FadeTo(1, 100);
                }
            };

            var surface = new Frame
            {
                HasShadow = false,
                Padding = new Thickness(5, 0),
                BackgroundColor = StyleKit.Colors.White,
                Content = holder
            };
            surface.GestureRecognizers.Add(tapGestureRecognizer);

            // The outer frame is transparent, so only its 2-unit bottom padding shows, as a strip
            // between cells.
            View = new Frame
            {
                HasShadow = false,
                Padding = new Thickness(0, 0, 0, 2), // slight gap between cells
                BackgroundColor = Color.Transparent,
                Content = surface
            };
        }
    }
}
