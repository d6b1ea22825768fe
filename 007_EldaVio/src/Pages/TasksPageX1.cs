/*
 * Builds the two coloured panels revealed when swiping a task row: a green command panel and a
 * blue info panel. Each panel is a full-size grid whose visibility follows a flag on Page's
 * binding context. Each holds a centered inner grid with a 35x35 icon. Both methods build a new
 * view tree on each call.
 */
namespace EldaVio.Pages
{
  public partial class TasksPageX1 : global::Xamarin.Forms.ContentPage
  {
    private global::Xamarin.Forms.View CreateTaskCommandSwipeView()
    {
      var swipeView = new global::Xamarin.Forms.Grid
      {
        HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Fill,
        VerticalOptions = global::Xamarin.Forms.LayoutOptions.Fill
      };
      // A Binding with a Source and no path resolves to the source object itself, so the
      // background takes the Green value.
      swipeView.SetBinding(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Binding { Source = global::EldaVio.Shared.Globals.StyleKit.Colors.Green });
      // The path is resolved against Page, not this view's own context, so the panel shows only
      // while CanSwipeLeft on the page's binding context is true.
      swipeView.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("BindingContext.CanSwipeLeft", source: Page));

      // The inner grid centers the icon inside the panel that fills the whole swipe area.
      var content = new global::Xamarin.Forms.Grid
      {
        VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center,
        HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Center
      };

      var image = new global::Xamarin.Forms.Image
      {
        HeightRequest = 35D,
        WidthRequest = 35D,
        BackgroundColor = global::Xamarin.Forms.Color.Transparent
      };
      global::Xamarin.Forms.Grid.SetColumn(image, 0);
      global::Xamarin.Forms.Grid.SetRow(image, 0);
      // The icon follows TaskCommandImageSource on the page's binding context, so it can change
      // per command.
      image.SetBinding(global::Xamarin.Forms.Image.SourceProperty, new global::Xamarin.Forms.Binding("BindingContext.TaskCommandImageSource", source: Page));

      content.Children.Add(image);
      swipeView.Children.Add(content);
      return swipeView;
    }

    private global::Xamarin.Forms.View CreateInfoSwipeView()
    {
      var swipeView = new global::Xamarin.Forms.Grid
      {
        HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Fill,
        VerticalOptions = global::Xamarin.Forms.LayoutOptions.Fill
      };
      swipeView.SetBinding(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Binding { Source = global::EldaVio.Shared.Globals.StyleKit.Colors.BlueFont });
      // Visibility is tied to CanSwipeRight, so each swipe direction can be shown or hidden on its
      // own.
      swipeView.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("BindingContext.CanSwipeRight", source: Page));

      var content = new global::Xamarin.Forms.Grid
      {
        VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center,
        HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Center
      };

      var image = new global::Xamarin.Forms.Image
      {
        HeightRequest = 35D,
        WidthRequest = 35D,
        BackgroundColor = global::Xamarin.Forms.Color.Transparent,
        Source = global::Xamarin.Forms.ImageSource.FromFile("info_white.png")
      };
      global::Xamarin.Forms.Grid.SetColumn(image, 0);
      global::Xamarin.Forms.Grid.SetRow(image, 0);

      content.Children.Add(image);
      swipeView.Children.Add(content);
      return swipeView;
    }
  }
}
