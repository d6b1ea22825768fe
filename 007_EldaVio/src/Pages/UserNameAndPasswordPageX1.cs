/*
 * Shows a modal page that asks for a user name and password and hands the answer back through a
 * TaskCompletionSource supplied by the caller, who awaits its task. Either button handler pops the
 * modal first and then completes the source: with the two texts on login, or with null on the
 * no-password path.
 */
using System;
using System.Threading.Tasks;
using EldaVio.Shared.Globals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserNameAndPasswordPageX1 : ContentPage
    {
        /// <summary>
        /// Completed once, by whichever button handler runs first.
        /// </summary>
        TaskCompletionSource<Tuple<string,string>> _source;
        public UserNameAndPasswordPageX1(ImageSource logoToUse, ref TaskCompletionSource<Tuple<string,string>> tcs)
        {
            InitializeComponent();
            _source = tcs;
            logoImage.Source = logoToUse;
            txtUserName.Focus();
            txtUserNameLayout.Focus();
        }

        async void LoginBtnTapped(object sender, EventArgs e)
        {
            var frame = sender as Frame;
            if (frame == null)
                return;

            // Disabling both buttons keeps a second tap, on either, from calling SetResult again on
            // the already completed source, which would throw.
            btnLogin.IsEnabled = false;
            btnConnectWithoutConnectionCode.IsEnabled = false;

            MyUtils.ViewsClickEffect(frame);

            // Read before popping. Either value may be null if that field was never edited.
            string userName = txtUserName.Text;
            string password = txtPassword.Text;
            await MyUtils.NavigationPopModalAsync(this.Navigation);
            // Setting the result after the pop means the awaiting caller resumes only once the
            // modal is closed.
            _source.SetResult(new Tuple<string, string>(userName, password));
        }

        async void NoPasswordBtnTapped(object sender, EventArgs e)
        {
            var frame = sender as Frame;
            if (frame == null)
                return;
            btnConnectWithoutConnectionCode.IsEnabled = false;
            btnLogin.IsEnabled = false;

            MyUtils.ViewsClickEffect(frame);


            await MyUtils.NavigationPopModalAsync(this.Navigation);
            // A null result, not an empty pair, tells the caller that no credentials were given.
            _source.SetResult(null);
        }

        protected override bool OnBackButtonPressed()
        {
            // Consuming the hardware back press keeps the page from closing without a button, so
            // the source is not left uncompleted.
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetIosPadding();
        }
        private void SetIosPadding()
        {
           
        }
    }
}
