/*
 * Builds a list cell showing one centered 50-by-50 image from the bound item's IconImageSource,
 * inside a grid whose background follows the item's IsSelected value.
 */
using EldaVio.Converters;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
	public class MapIconViewCell : ViewCell
	{
		public MapIconViewCell()
		{
			var layout = new Grid { ColumnSpacing = 10 };
			var ImageView = new Image
			{
				Margin = 5,
				WidthRequest = 50,
				HeightRequest = 50,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center
			};

			// IsSelected passes through the Bool2BackgroundColor converter before it sets
			// BackgroundColor.
			layout.SetBinding(VisualElement.BackgroundColorProperty, "IsSelected", BindingMode.Default, new Bool2BackgroundColor());
			ImageView.SetBinding(Image.SourceProperty, "IconImageSource");

			layout.Children.Add(ImageView);

			View = layout;
		}
	}
}
