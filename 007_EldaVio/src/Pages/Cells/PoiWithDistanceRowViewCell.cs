/*
 * Builds a list row that stacks a point's Name over its DistanceStr in the blue font, inside a
 * white frame wrapped by a transparent one. Whenever the bound item changes, the cell sizes itself
 * from the measured text.
 */
using Xamarin.Forms;

using EldaVio.Shared.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.NavigationHelpers;
using Xamarin.Forms.Platform.Android;

namespace EldaVio.Pages.Cells
{
	public class PoiWithDistanceRowViewCell : ViewCell
	{
		readonly Label _label1;
		readonly Label _label2;

		readonly Frame _frame;


		public PoiWithDistanceRowViewCell ()
		{
			_label1 = new Label { LineBreakMode = LineBreakMode.WordWrap, VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, FontSize = StyleKit.Font.FontSize };
			_label1.SetBinding (Label.TextProperty, "Name");

			_label2 = new Label { LineBreakMode = LineBreakMode.WordWrap, VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.BlueFont };
            _label2.SetBinding (Label.TextProperty, "DistanceStr");

            // Right-to-left mode only end-aligns the two labels; their order in the stack stays
            // the same.
            if (Config.IsRTL) {
                _label1.XAlign = TextAlignment.End;
                _label1.HorizontalOptions = LayoutOptions.EndAndExpand;

                _label2.XAlign = TextAlignment.End;
                _label2.HorizontalOptions = LayoutOptions.EndAndExpand;
            }

			var stackLayout = new StackLayout {
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Children = { _label1, _label2 }
			};


			var frame = new Frame {
				Content = stackLayout,
				BackgroundColor = StyleKit.Colors.White,
				HasShadow = false,
				Padding = new Thickness (5, 0, 5, 0)
			};

			// The outer frame's 2-unit bottom padding shows through as a gap between rows.
			var frame2 = new Frame {
				Content = frame,
				BackgroundColor = Color.Transparent,
				HasShadow = false,
				Padding = new Thickness (0, 0, 0, 2)
			};

			View = frame2;
		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();

			// Height is 10 plus the heights of both texts measured at screen width with the cell
			// font size; for example, 18 and 22 give 50. Both rows are always added, with no check
			// for empty text.
			Height = 10 + (int)TextMeter.MeasureTextSize (_label1.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;

			Height += (int)TextMeter.MeasureTextSize (_label2.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
		}
	}
}
