// Stands in for Rg.Plugins.Popup: a PopupPage is a ContentPage the app shows with the normal modal navigation.
using Xamarin.Forms;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        /// <summary>Popup pages are shown with the Forms navigation, so there is nothing to set up.</summary>
        public static void Init(Android.Content.Context context)
        {
        }
    }
}

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions { Center, Left, Top, Right, Bottom }
}

namespace Rg.Plugins.Popup.Animations
{
    using Rg.Plugins.Popup.Enums;

    public interface IPopupAnimation
    {
    }

    public class ScaleAnimation : IPopupAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        public double ScaleIn { get; set; } = 0.8;
        public double ScaleOut { get; set; } = 0.8;
        public uint DurationIn { get; set; } = 200;
        public uint DurationOut { get; set; } = 200;
        public Easing EasingIn { get; set; } = Easing.Linear;
        public Easing EasingOut { get; set; } = Easing.Linear;
        public bool HasBackgroundAnimation { get; set; } = true;
    }
}

namespace Rg.Plugins.Popup.Pages
{
    using Rg.Plugins.Popup.Animations;

    public class PopupPage : ContentPage
    {
        public IPopupAnimation Animation { get; set; } = new ScaleAnimation();
        public bool IsAnimationEnabled { get; set; } = true;
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;

        /// <summary>A tap outside the content; returning true lets the popup close itself.</summary>
        protected virtual bool OnBackgroundClicked() => CloseWhenBackgroundIsClicked;
    }
}

namespace Rg.Plugins.Popup.Services
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}
