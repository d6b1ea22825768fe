// Stands in for Xamarin.Auth: the OAuth2 authenticator and its Android sign-in UI. In place of the provider's web page, the UI is a sign-in view (user name and password) shown over the app's pages; the credentials are sent to the token endpoint (password grant).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms;

namespace Xamarin.Auth
{
    public class Account
    {
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account) => Account = account;

        public Account Account { get; }
        public bool IsAuthenticated => Account != null;
    }

    public class AuthenticatorErrorEventArgs : EventArgs
    {
        public AuthenticatorErrorEventArgs(string message) => Message = message;

        public string Message { get; }
    }

    public class OAuth2Authenticator
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly string _clientSecret;

        public OAuth2Authenticator(string clientId, string clientSecret, string scope, Uri authorizeUrl, Uri redirectUrl, Uri accessTokenUrl)
        {
            ClientId = clientId;
            _clientSecret = clientSecret;
            Scope = scope;
            AuthorizeUrl = authorizeUrl;
            RedirectUrl = redirectUrl;
            AccessTokenUrl = accessTokenUrl;
        }

        public string ClientId { get; }
        public string Scope { get; }
        public Uri AuthorizeUrl { get; }
        public Uri RedirectUrl { get; }
        public Uri AccessTokenUrl { get; }
        public bool AllowCancel { get; set; }

        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;
        public event EventHandler<AuthenticatorErrorEventArgs> Error;

        /// <summary>
        /// The intent that starts the sign-in activity for this authenticator.
        /// </summary>
        public Intent GetUI(Context context)
        {
            WebAuthenticatorActivity.Authenticator = this;
            return new Intent(context, typeof(WebAuthenticatorActivity));
        }

        /// <summary>
        /// Asks the token endpoint for an access token with the user's credentials; the account
        /// holds the values of its JSON reply: access_token, or error when it refuses.
        /// </summary>
        internal async Task<Account> RequestAccessTokenAsync(string userName, string password)
        {
            var reply = await Http.PostAsync(AccessTokenUrl, new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["username"] = userName,
                ["password"] = password,
                ["client_id"] = ClientId,
                ["client_secret"] = _clientSecret,
                ["scope"] = Scope,
            }));
            var account = new Account();
            foreach (var property in JsonDocument.Parse(await reply.Content.ReadAsStringAsync()).RootElement.EnumerateObject())
                account.Properties[property.Name] = property.Value.ToString();
            return account;
        }

        internal void OnCompleted(Account account) => Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(account));
    }

    /// <summary>
    /// The activity GetUI starts: it shows the sign-in view over the app's pages and closes when
    /// the user has signed in, was refused, or cancelled.
    /// </summary>
    internal class WebAuthenticatorActivity : Activity
    {
        internal static OAuth2Authenticator Authenticator;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Xamarin.Forms.Application.Current.MainPage.Navigation.PushModalAsync(new SignInPage(this, Authenticator));
        }

        private sealed class SignInPage : ContentPage
        {
            private readonly WebAuthenticatorActivity _activity;
            private readonly OAuth2Authenticator _authenticator;
            private readonly Entry _userName = new Entry { Placeholder = "User name" };
            private readonly Entry _password = new Entry { Placeholder = "Password", IsPassword = true };

            public SignInPage(WebAuthenticatorActivity activity, OAuth2Authenticator authenticator)
            {
                _activity = activity;
                _authenticator = authenticator;
                Title = "Sign in";
                var signIn = new Button { Text = "Sign in" };
                signIn.Clicked += async (sender, e) =>
                {
                    var account = await _authenticator.RequestAccessTokenAsync(_userName.Text ?? "", _password.Text ?? "");
                    if (!account.Properties.ContainsKey("access_token"))
                    {
                        await DisplayAlert("Sign in", "Error authenticating: " + account.Properties.GetValueOrDefault("error"), "OK");
                        account = null;
                    }
                    await Close(account);
                };
                Content = new StackLayout
                {
                    Children = { _userName, _password, signIn },
                };
            }

            /// <summary>
            /// The back key cancels, where the app allows it.
            /// </summary>
            protected override bool OnBackButtonPressed()
            {
                if (_authenticator.AllowCancel)
                    _ = Close(null);
                return true;
            }

            private async Task Close(Account account)
            {
                await Navigation.PopModalAsync();
                _activity.Finish();
                _authenticator.OnCompleted(account);
            }
        }
    }
}

namespace Xamarin.Auth.Presenters
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}
