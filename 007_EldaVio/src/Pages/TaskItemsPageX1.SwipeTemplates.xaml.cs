/*
 * Builds the views revealed behind a list row when it is swiped: a blue panel with an edit icon
 * for a left swipe and a red panel with a delete icon for a right swipe. Each template is a
 * factory, so new views are built each time it is instantiated.
 */
using Xamarin.Forms;

namespace EldaVio.Pages
{
	public partial class TaskItemsPageX1 : ContentPage
	{
		#region Templates

		private void LoadSwipeTemplates()
		{
			// The outer grid fills the swipe area to paint the colour, while the centred inner
			// grid keeps the 35x35 icon in the middle however wide the revealed area grows.
			listView.LeftSwipeTemplate = new DataTemplate(() =>
			{
				Grid grid = new Grid();
				grid.BackgroundColor = Color.Blue;
				grid.HorizontalOptions = LayoutOptions.Fill;
				grid.VerticalOptions = LayoutOptions.Fill;
				Grid grid1 = new Grid();
				grid1.VerticalOptions = LayoutOptions.Center;
				grid1.HorizontalOptions = LayoutOptions.Center;
				Image image = new Image();
				Grid.SetColumn(image, 0);
				Grid.SetRow(image, 0);
				image.HeightRequest = 35;
				image.WidthRequest = 35;
				image.BackgroundColor = Color.Transparent;
				image.Source = "edit_white.png";
				grid1.Children.Add(image);
				grid.Children.Add(grid1);
				return grid;
			});

			// Same nesting as the left template, differing only in background colour and icon.
			listView.RightSwipeTemplate = new DataTemplate(() =>
			{
				Grid grid = new Grid();
				grid.BackgroundColor = Color.Red;
				grid.HorizontalOptions = LayoutOptions.Fill;
				grid.VerticalOptions = LayoutOptions.Fill;
				Grid deleteGrid = new Grid();
				deleteGrid.VerticalOptions = LayoutOptions.Center;
				deleteGrid.HorizontalOptions = LayoutOptions.Center;

				Image deleteImage = new Image();
				Grid.SetColumn(deleteImage, 0);
				Grid.SetRow(deleteImage, 0);
				deleteImage.HeightRequest = 35;
				deleteImage.WidthRequest = 35;
				deleteImage.BackgroundColor = Color.Transparent;
				deleteImage.Source = "delete2_white.png";
				deleteGrid.Children.Add(deleteImage);
				grid.Children.Add(deleteGrid);
				return grid;
			});
		}

		#endregion
	}
}
