/*
 * Builds a list cell for a task as a grid of three fixed-height rows beside a thin priority colour
 * bar and a narrow status column. The texts, their horizontal alignment, the status name, a
 * trailing image and the bar colour are all bound to the binding context once, in the constructor.
 * Right-to-left mode mirrors the column order so the bar and the status column swap sides, while
 * the text rows stay in the middle column.
 */
using EldaVio.Pages.Models;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class TaskViewCell : ViewCell
    {
        private readonly Label _row1, _row2, _row3, _status;
        /// <summary>
        /// Thin vertical bar whose background colour follows PriorityColor and spans all three
        /// rows.
        /// </summary>
        private BoxView _priority;
        private readonly Image _moreImage;

        public TaskViewCell()
        {
            _row1 = new Label() { FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.DimGray, FontAttributes = FontAttributes.Bold, LineBreakMode = LineBreakMode.TailTruncation };
            _row2 = new Label() { TextColor = StyleKit.Colors.DimGray, FontSize = StyleKit.Font.FontSize, LineBreakMode = LineBreakMode.TailTruncation };
            _row3 = new Label() { TextColor = StyleKit.Colors.Gray, YAlign = TextAlignment.End, FontSize = StyleKit.Font.FontSmallSize, LineBreakMode = LineBreakMode.TailTruncation };
            _status = new Label() { YAlign = TextAlignment.Center, TextColor = StyleKit.Colors.DimGray, FontSize = StyleKit.Font.FontSmallSize, FontAttributes = FontAttributes.Bold };
            _moreImage = new Image();
            _priority = new BoxView();

            // These bindings are set once and stay for the cell's lifetime, so reused cells update
            // whenever their binding context changes. The horizontal alignment of each text is
            // bound as well, so the item supplies it.
            _row1.SetBinding(Label.TextProperty, "DisplayRow1");
            _row2.SetBinding(Label.TextProperty, "DisplayRow2");
            _row3.SetBinding(Label.TextProperty, "DisplayRow3");
            _status.SetBinding(Label.TextProperty, "StatusName");
            _row1.SetBinding(Label.HorizontalTextAlignmentProperty, "TextAlignmentRow1");
            _row2.SetBinding(Label.HorizontalTextAlignmentProperty, "TextAlignmentRow2");
            _row3.SetBinding(Label.HorizontalTextAlignmentProperty, "TextAlignmentRow3");
            _status.SetBinding(Label.HorizontalTextAlignmentProperty, "TextAlignmentStatus");
            _moreImage.SetBinding(Image.SourceProperty, "MoreImageSource");
            _priority.SetBinding(VisualElement.BackgroundColorProperty, "PriorityColor");

            // The absolute rows total 85 units, and 5 units of padding are added on every side.
            var mainLayout = new Grid()
            {
                BackgroundColor = StyleKit.Colors.White,
                Padding = 5,
                RowDefinitions =
                {
                    new RowDefinition { Height=25 },
                    new RowDefinition { Height=25 },
                    new RowDefinition { Height=35 }
                }
            };

            // Right-to-left mode puts the 80-wide status column first and the 4-wide priority bar
            // last. The star-sized text column takes the remaining width in both modes.
            if(Config.IsRTL)
            {
                _moreImage.HorizontalOptions = LayoutOptions.Start;
                mainLayout.ColumnDefinitions = new ColumnDefinitionCollection()
                {
                     new ColumnDefinition { Width = 80 },
                     new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                     new ColumnDefinition { Width = 4 }
                };
                // The five-argument Add takes left, right, top and bottom with exclusive ends.
                // Here the bar fills column 2 across rows 0 to 2, and the status covers rows 0 and
                // 1 of column 0. The two-argument Add takes column then row, so the image goes in
                // row 2 under the status.
                mainLayout.Children.Add(_priority, 2, 3, 0, 3);
                mainLayout.Children.Add(_status, 0, 1, 0, 2);
                mainLayout.Children.Add(_moreImage, 0, 2);
            }
            else
            {
                _moreImage.HorizontalOptions = LayoutOptions.End;
                mainLayout.ColumnDefinitions = new ColumnDefinitionCollection()
                {
                     new ColumnDefinition { Width = 4 },
                     new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                     new ColumnDefinition { Width = 80 }
                };
                // Mirror of the right-to-left placement: the bar is in column 0, and the status
                // and image are in column 2.
                mainLayout.Children.Add(_priority, 0, 1, 0, 3);
                mainLayout.Children.Add(_status, 2, 3, 0, 2);
                mainLayout.Children.Add(_moreImage, 2, 2);
            }

            // Each text row takes one grid row in the middle column. Tail truncation keeps each
            // text to a single line within that width.
            mainLayout.Children.Add(_row1, 1, 0);
            mainLayout.Children.Add(_row2, 1, 1);
            mainLayout.Children.Add(_row3, 1, 2);

            var innerFrame = new Frame()
            {
                Padding = 0,
                HasShadow = false,
                BackgroundColor = StyleKit.Colors.White,
                Content = mainLayout
            };

            // Transparent outer frame whose 2-unit bottom padding leaves a gap between
            // neighbouring cells.
            View = new Frame()
            {
                Padding = new Thickness(0, 0, 0, 2),
                HasShadow = false,
                BackgroundColor = Color.Transparent,
                Content = innerFrame,
            };
        }
    }
}
