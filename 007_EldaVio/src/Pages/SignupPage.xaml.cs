/*
 * Builds a sign-up screen that creates its page model from the page's navigation and a string
 * callback, binds to that model, and swallows the back button.
 */
using EldaVio.PageModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignupPage : ContentPage
    {
        public SignupPage(Action<string> connectToServer)
        {
            InitializeComponent();
            PageModel = new SignupPageModel(Navigation, connectToServer);
            BindingContext = PageModel;
        }

        private SignupPageModel PageModel { get; }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the page is never popped this
            // way.
            return true;
        }
    }
}
