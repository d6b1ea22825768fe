/*
 * Runs a six-box code entry screen. The constructor binds a page model built from the session id,
 * phone number and server-connect callback. Text changes move focus between boxes, and the
 * hardware back button is swallowed.
 */
using EldaVio.Globals;
using EldaVio.PageModels;
using EldaVio.Shared.Globals;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignupCodePage : ContentPage {
        private SignupCodePageModel PageModel { get; }

        public SignupCodePage(string sessionId, string phoneNumber, Action<string> connectToServer) {
            InitializeComponent();
            // The digit boxes exist only after InitializeComponent, so focusing must follow it.
            codeDigit1?.Focus();
            PageModel = new SignupCodePageModel(Navigation, sessionId, phoneNumber, connectToServer);
            BindingContext = PageModel;
        }

        private void CodeTextChanged(object sender, TextChangedEventArgs args) {
            // One character advances to the next box, and an emptied box steps back. The sixth box
            // has no forward target and the first has no back target. Other lengths are ignored.
            if (args.NewTextValue.Length == 1) {
                if (sender == codeDigit1) codeDigit2?.Focus();
                if (sender == codeDigit2) codeDigit3?.Focus();
                if (sender == codeDigit3) codeDigit4?.Focus();
                if (sender == codeDigit4) codeDigit5?.Focus();
                if (sender == codeDigit5) codeDigit6?.Focus();
            } else if (args.NewTextValue.Length == 0) {
                if (sender == codeDigit2) codeDigit1?.Focus();
                if (sender == codeDigit3) codeDigit2?.Focus();
                if (sender == codeDigit4) codeDigit3?.Focus();
                if (sender == codeDigit5) codeDigit4?.Focus();
                if (sender == codeDigit6) codeDigit5?.Focus();
            }
        }

        protected override bool OnBackButtonPressed() {
            // Returning true marks the press as handled, so the page stays open.
            return true;
        }
    }
}
