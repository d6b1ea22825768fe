// Stand-in for Xamarin.Forms.Platform.Android's device info: a portrait phone screen.
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class AndroidDeviceInfo : DeviceInfo
    {
        public AndroidDeviceInfo(double widthPixels, double heightPixels, double density)
        {
            PixelScreenSize = new Size(widthPixels, heightPixels);
            ScaledScreenSize = new Size(widthPixels / density, heightPixels / density);
            ScalingFactor = density;
            CurrentOrientation = heightPixels >= widthPixels ? DeviceOrientation.Portrait : DeviceOrientation.Landscape;
        }

        public override Size PixelScreenSize { get; }

        public override Size ScaledScreenSize { get; }

        public override double ScalingFactor { get; }
    }
}
