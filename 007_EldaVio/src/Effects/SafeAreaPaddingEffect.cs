using Xamarin.Forms;

namespace EldaVio.Effects
{
    /// <summary>
    /// Pads a page header clear of the device's notch and status bar; the platform resolves it
    /// by the name EldaVio.SafeAreaPaddingEffect.
    /// </summary>
    public class SafeAreaPaddingEffect : RoutingEffect
    {
        public SafeAreaPaddingEffect() : base("EldaVio.SafeAreaPaddingEffect")
        {
        }
    }
}
