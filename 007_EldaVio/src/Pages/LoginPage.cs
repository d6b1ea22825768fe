using System;

using Xamarin.Forms;
using EldaVio.Globals;
using EldaVio.Controls;
using Button = Xamarin.Forms.Button;
using EldaVio.Shared.Globals;

namespace EldaVio.Pages
{
    class LoginPage : ContentPage
#if DEBUG
		, IDisposableReference
#endif
    {
        #region Local Fields

        Button _btnOK;
        Entry _entryEmployeeNumber;
        Entry _entryEmployeePassword;

        Frame _frame;
        Label _title;
        Image _titleDivider;
        StackLayout _sl;

        #endregion //Members


        #region Constructors

        public LoginPage()
        {
            this.Title = Strings.Login;
        }

        #endregion //Constructors


        #region "ContentPage methods"

        protected override void OnAppearing()
        {
            base.OnAppearing();

            _entryEmployeeNumber = new Entry { Margin = new Thickness(10), Placeholder = Strings.EmployeeNumber, HorizontalOptions = LayoutOptions.FillAndExpand };
            _entryEmployeePassword = new PasswordEntry { Margin = new Thickness(10), IsPassword = true, Placeholder = Strings.EmployeePassword, HorizontalOptions = LayoutOptions.FillAndExpand };
            _btnOK = new Button
            {
                Text = Strings.OK,
                HorizontalOptions = LayoutOptions.Center,
                Command = new Command(async () =>
                {
                    if (string.IsNullOrEmpty(_entryEmployeeNumber.Text) || string.IsNullOrEmpty(_entryEmployeePassword.Text)) return;
                    _btnOK.IsEnabled = false;
                    Tuple<string, string> loginData = new Tuple<string, string>(_entryEmployeeNumber.Text, _entryEmployeePassword.Text);
                    MessagingCenter.Send(this, Shared.Globals.Messages.Message_ConnectAfterLogin, loginData);
                    await MyUtils.NavigationPopModalAsync(Navigation);
                })
            };

            _title = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.HeaderFontSize,
                FontAttributes = FontAttributes.Bold,
                Text = this.Title,
                XAlign = TextAlignment.Center
            };
            _titleDivider = new Image { Margin = new Thickness(0, 10, 0, 10), HorizontalOptions = LayoutOptions.CenterAndExpand, Source = StyleKit.Icons.Divider };

            _frame = new Frame
            {
                Margin = new Thickness(20),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                OutlineColor = StyleKit.Colors.BlueFont,
                HasShadow = false,
                Content = new StackLayout
                {
                    Children = { _entryEmployeeNumber, _entryEmployeePassword, _btnOK },
                }
            };

            _sl = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Children = { _title, _titleDivider, _frame}
            };

            //iOS设备有垂直方向独占一块不显示的Bar,此处用Padding避免此问题.
            this.Padding = new Thickness(0, 40, 0, 0);
            this.Content = _sl;
        }

        protected override void OnDisappearing()
        {

        }


        protected override bool OnBackButtonPressed()
        {
            return true;
        }
        #endregion //Methods

        #region "Other fields"

        private enum ButtonPressedType
        {
            Departure = 0,
            Arrival = 1
        }
#if DEBUG
		string IDisposableReference.ReferenceStackTrace { get; set; }
		string IDisposableReference.CreationStackTrace { get; set; }
		string IDisposableReference.Type => GetType().FullName;
#endif
        #endregion
    }
}
