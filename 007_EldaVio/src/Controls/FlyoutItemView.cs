using Xamarin.Forms;

namespace EldaVio.Controls
{
    /// <summary>
    /// An entry of the side menu: an icon and its text in one row.
    /// </summary>
    public class FlyoutItemView : ContentView
    {
        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(FlyoutItemView));

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(FlyoutItemView));

        public FlyoutItemView()
        {
            var image = new Xamarin.Forms.Image { WidthRequest = 25, HeightRequest = 25, VerticalOptions = LayoutOptions.Center };
            image.SetBinding(Xamarin.Forms.Image.SourceProperty, new Binding(nameof(Image), source: this));
            var label = new Label { VerticalOptions = LayoutOptions.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(10, 5), Children = { image, label } };
        }

        public ImageSource Image
        {
            get => (ImageSource)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
