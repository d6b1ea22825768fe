/*
 * Builds a tappable group header row for a GroupedTaskModel binding context, with the group's name
 * centred and its count pushed to the right end. Tapping anywhere on the row hands the displayed
 * name to the model's OnTap callback.
 */
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using System;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
	public class HeaderGroupViewCell : ViewCell
	{
		public HeaderGroupViewCell()
		{
			//build the view
			var name = new Label
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				FontSize = StyleKit.Font.HeaderFontSize,
				TextColor = StyleKit.Colors.WhiteGrey
			};
			name.SetBinding(Label.TextProperty, nameof(GroupedTaskModel.Name));

			var count = new Label
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				FontSize = StyleKit.Font.FontSmallSize,
				TextColor = StyleKit.Colors.WhiteGrey
			};
			count.SetBinding(Label.TextProperty, nameof(GroupedTaskModel.Count));

			var stackLayout = new StackLayout
			{
				Margin = new Thickness(0, 2),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = StyleKit.Colors.HeaderBackgroundColor,
				Padding = 5,
				Orientation = StackOrientation.Horizontal,
				Children = { name, count }
			};
			View = stackLayout;

			View.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(() =>
				{
					var tmp = BindingContext as GroupedTaskModel;
					// Passes the label's current text rather than reading the model. Nothing
					// happens if the context is not a GroupedTaskModel or no callback is set.
					tmp?.OnTap?.Invoke(name.Text);
				})
			});
		}
	}
}
