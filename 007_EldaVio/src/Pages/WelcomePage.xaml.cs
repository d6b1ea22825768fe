/*
 * Builds a page model from the sign-in callback the page is given, binds the page to it, and
 * blocks the hardware back button.
 */
using EldaVio.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomePage : ContentPage
    {
        WelcomePageModel PageModel { get; }

        public WelcomePage(System.Action<WelcomePageModel.SigninType> signinType)
        {
            InitializeComponent();
            PageModel = new WelcomePageModel(signinType);
            BindingContext = PageModel;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so this page is not popped.
            return true;
        }
    }
}
