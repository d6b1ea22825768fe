// Stands in for FFImageLoading.Forms' CachedImage: a Xamarin.Forms Image with a placeholder and down-sampling setting.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty DownsampleToViewSizeProperty = BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);
        public static readonly BindableProperty LoadingPlaceholderProperty = BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public bool DownsampleToViewSize { get => (bool)GetValue(DownsampleToViewSizeProperty); set => SetValue(DownsampleToViewSizeProperty, value); }
        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource LoadingPlaceholder { get => (ImageSource)GetValue(LoadingPlaceholderProperty); set => SetValue(LoadingPlaceholderProperty, value); }
    }
}

namespace FFImageLoading.Forms.Platform
{
    // The platform renderer; there is nothing to register here.
    public static class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}

namespace FFImageLoading
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}

namespace FFImageLoading.Work
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}
