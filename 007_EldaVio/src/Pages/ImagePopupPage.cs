/*
 * Shows a transparent popup that scales in and out from the center and closes when the background
 * is tapped or back is pressed. Both paths call NavigationPopModalAsync, and its flag lets only
 * the first close request pop the modal.
 */
using System;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using EldaVio.Shared.Globals;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    public class ImagePopupPage : PopupPage
    {
        bool _pagePopped = false;

        public ImagePopupPage()
        {
            BackgroundColor = Color.Transparent;
            CloseWhenBackgroundIsClicked = true;
            IsAnimationEnabled = true;
            var animation = new ScaleAnimation
            {
                PositionIn = MoveAnimationOptions.Center,
                PositionOut = MoveAnimationOptions.Center,
                ScaleIn = 1.2,
                ScaleOut = 0.8,
                DurationIn = 400,
                DurationOut = 300,
                EasingIn = Easing.SpringIn,
                EasingOut = Easing.SpringOut,
                HasBackgroundAnimation = true
            };
            this.Animation = animation;
        }

        public async Task NavigationPopModalAsync(INavigation navigation)
        {
            if (!_pagePopped)
            {
                // The flag is set before the await, so a repeat tap during the pop animation is
                // ignored instead of calling MyUtils.NavigationPopModalAsync again.
                _pagePopped = true;
                await MyUtils.NavigationPopModalAsync(navigation);
            }
        }

        protected override bool OnBackgroundClicked()
        {
            NavigationPopModalAsync(this.Navigation);
            // Returning false leaves closing to the call above rather than to the popup's own
            // background handling.
            return false;
        }

        protected override bool OnBackButtonPressed()
        {
            NavigationPopModalAsync(this.Navigation);

            // Returning true marks the back press as handled, so default navigation does not pop
            // as well.
            return true;
        }
    }
}
