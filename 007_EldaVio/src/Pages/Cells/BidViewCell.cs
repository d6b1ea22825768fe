/*
 * Builds a list row showing an icon beside up to three stacked text rows bound to IconName and
 * DisplayRow1–3, laid out for either left-to-right or right-to-left text. When the bound item
 * changes, the cell works out its own height from the measured text so rows of different lengths
 * fit.
 */
using Xamarin.Forms;

using EldaVio.Pages.Cells;
using EldaVio.Shared.Globals;
using EldaVio.Shared.NavigationHelpers;
using EldaVio.Shared.DataModels.DatabaseTables;
using Xamarin.Forms.Platform.Android;

namespace EldaVio.Pages.Cells
{
    public class BidViewCell : ViewCell
	{
		readonly Label _label1, _label2, _label3;


		public BidViewCell ()
		{
			var icon = new Image { Margin = new Thickness (5, 0) };

			// Only the first row uses the blue font colour.
			_label1 = new Label { LineBreakMode = LineBreakMode.WordWrap, VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.BlueFont };
			_label2 = new Label { LineBreakMode = LineBreakMode.WordWrap, VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, FontSize = StyleKit.Font.FontSize };
			// The third row starts hidden and is revealed on binding only when it has text.
			_label3 = new Label { LineBreakMode = LineBreakMode.WordWrap, VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, FontSize = StyleKit.Font.FontSize, IsVisible = false };

			var stackLayout = new StackLayout {
				Spacing = 0,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Children = { _label1, _label2, _label3 }
			};


			var stackContent = new StackLayout { Orientation = StackOrientation.Horizontal };

            // In right-to-left mode the labels are end-aligned and the icon is added after the
            // text block, so it sits on the right.
            if (Config.IsRTL) {
                _label1.XAlign = TextAlignment.End;
                _label2.XAlign = TextAlignment.End;
                _label3.XAlign = TextAlignment.End;

                _label1.HorizontalOptions = LayoutOptions.EndAndExpand;
                _label2.HorizontalOptions = LayoutOptions.EndAndExpand;
                _label3.HorizontalOptions = LayoutOptions.EndAndExpand;

                icon.HorizontalOptions = LayoutOptions.End;
                stackLayout.HorizontalOptions = LayoutOptions.EndAndExpand;

                stackContent.Children.Add (stackLayout);
                stackContent.Children.Add (icon);
            }
            else {
                stackContent.Children.Add (icon);
                stackContent.Children.Add (stackLayout);
            }

			icon.SetBinding (Image.SourceProperty, "IconName");

			_label1.SetBinding (Label.TextProperty, "DisplayRow1");
			_label2.SetBinding (Label.TextProperty, "DisplayRow2");
			_label3.SetBinding (Label.TextProperty, "DisplayRow3");

			// The inner white frame gives 5 units of side padding; the outer transparent frame
			// adds 2 units below, which shows as a gap between rows.
			var frame = new Frame {
				Content = stackContent,
				BackgroundColor = StyleKit.Colors.White,
				HasShadow = false,
				Padding = new Thickness (5, 0, 5, 0)
			};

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
			// The base call comes first, before any label Text is read for measuring.
			base.OnBindingContextChanged ();

			// Height is 10 plus each counted row measured at full screen width with the cell font
			// size; for example, rows measuring 20 and 20 give 50, and a third row of 20 makes 70.
			Height = 10 + (int)TextMeter.MeasureTextSize (_label1.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;

			Height += (int)TextMeter.MeasureTextSize (_label2.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;

			// The third row adds to the height only when DisplayRow3 has text.
			if (!string.IsNullOrEmpty (_label3.Text)) {
				Height += (int)TextMeter.MeasureTextSize (_label3.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
				_label3.IsVisible = true;
			}
		}
	}
}
