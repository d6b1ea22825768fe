using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages
{
    /// <summary>
    /// Replaces the app's pages while the tablet is locked for the task being saved on another
    /// one; it shows why and cannot be left with the back button.
    /// </summary>
    internal class DataSendLCBLockedPage : ContentPage
    {
        public DataSendLCBLockedPage(string message)
        {
            BackgroundColor = StyleKit.Colors.WhiteGrey;
            Content = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(20),
                Children =
                {
                    new Label
                    {
                        Text = message,
                        FontSize = StyleKit.Font.HeaderFontSize,
                        TextColor = StyleKit.Colors.BlueFont,
                        HorizontalTextAlignment = TextAlignment.Center
                    }
                }
            };
        }

        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
