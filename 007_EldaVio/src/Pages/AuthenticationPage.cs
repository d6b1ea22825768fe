/*
 * Runs an OAuth2 sign-in as a modal page and reports its outcome through a
 * TaskCompletionSource<bool> supplied by the page's creator. SetOAuth2Authenticator asks the
 * server for callback settings, builds an OAuth2Authenticator from them, attaches completion
 * handlers and hands it to a caller-supplied action. When the provider completes, PostAccountToken
 * posts the access token to the callback URL and resolves the shared task. SetOAuth2Authenticator
 * must run first, because it sets the redirectUrl that PostAccountToken later reads.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Network;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Auth;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace EldaVio.Pages
{
    public class AuthenticationPage : ContentPage
    {
        private string redirectUrl;
        /// <summary>
        /// Shared with the creator. Each failure or success path calls SetResult once, because a
        /// second call on a completed source throws.
        /// </summary>
        private TaskCompletionSource<bool> authenticationSucceeded;

        /// <summary>
        /// The ref only passes the reference, so the field and the caller's variable point at the
        /// same source object.
        /// </summary>
        public AuthenticationPage(ref TaskCompletionSource<bool> authenticationSucceeded)
        {
            this.authenticationSucceeded = authenticationSucceeded;
        }

        /// <summary>
        /// If the settings request returns null, the modal is closed and the task resolves false,
        /// and the action is never invoked.
        /// </summary>
        public async void SetOAuth2Authenticator(Action<OAuth2Authenticator> oAuth2Authenticator)
        {
            string responseStr = await IOCContainer.Container.Resolve<INetworkConnectionWrapperService>().SendMessageToServerAsync(
                                    EntryType.RequestOAuthCallbackSettings,
                                    null,
                                    0,
                                    "",
                                    null);
            if (responseStr == null)
            {
                Logger.GetLogger().Information("SetOAuth2Authenticator failed because of SendMessageToServerAsync problem");
                await MyUtils.NavigationPopModalAsync(Navigation);
                authenticationSucceeded.SetResult(false);
                return;
            }

            // The Data tag value is decoded before the nested ExternalOAuthAuthenticationSettings
            // tags can be read from it.
            string data = MyUtils.DecodeData(MyUtils.GetXMLTagValue(responseStr, "Data"));
            Logger.GetLogger().Information("AuthenticationPage - Got OAuth authentication settings");

            string externalOauthAuthenticationSettings = MyUtils.GetXMLTagValue(data, "ExternalOAuthAuthenticationSettings");
            // Kept in a field because PostAccountToken posts the token back to this same callback
            // URL.
            redirectUrl = MyUtils.GetXMLTagValue(externalOauthAuthenticationSettings, "CallbackUrl");
            string clientId = MyUtils.GetXMLTagValue(externalOauthAuthenticationSettings, "ClientID");
            string clientSecret = MyUtils.GetXMLTagValue(externalOauthAuthenticationSettings, "ClientSecret");
            string scope = MyUtils.GetXMLTagValue(externalOauthAuthenticationSettings, "Scope");
            Uri authUrl = new Uri(MyUtils.GetXMLTagValue(externalOauthAuthenticationSettings, "AuthEndpoint"));
            Uri tokenUrl = new Uri(MyUtils.GetXMLTagValue(externalOauthAuthenticationSettings, "TokenEndpoint"));
            OAuth2Authenticator auth = new OAuth2Authenticator(clientId, clientSecret, scope, authUrl, new Uri(redirectUrl), tokenUrl)
            {
                AllowCancel = true
            };
            // Handlers are attached before the action receives the authenticator, so events raised
            // after it is presented reach them.
            HandleOAuthResponse(ref auth);
            oAuth2Authenticator(auth);
        }

        private void HandleOAuthResponse(ref OAuth2Authenticator auth)
        {
            // On success the result is set inside PostAccountToken. The modal is popped only after
            // that finishes, including its five-second delay.
            auth.Completed += async (sender, eventArgs) =>
            {
                Logger.GetLogger().Information("AuthenticationPage - Completed, IsAuthenticated={auth}", eventArgs.IsAuthenticated);
                if (eventArgs.IsAuthenticated)
                {
                    await PostAccountToken(eventArgs.Account);
                }
                else
                {
                    authenticationSucceeded.SetResult(false);
                }
                await MyUtils.NavigationPopModalAsync(Navigation);
            };

            // Errors are only logged. The task stays unresolved here and is settled only by the
            // Completed handler.
            auth.Error += (sender, eventArgs) =>
            {
                Logger.GetLogger().Information("AuthenticationPage - Error, {error}", eventArgs.Message);
            };
        }

        private async Task PostAccountToken(Account account)
        {
            string accessToken = account.Properties["access_token"];

            HttpClient httpClient = MyUtils.GetNewHttpClient();
            // The token travels as a query parameter and the POST has no body. For example, a
            // callback value X yields X?AccessToken=abc.
            string requestUri = redirectUrl + "?AccessToken=" + accessToken;
            HttpResponseMessage responseMessage;
            try
            {
                responseMessage = await httpClient.PostAsync(requestUri, null);
            }
            catch (Exception ex)
            {
                // Failures sending the request resolve false. The Completed handler still pops the
                // modal afterwards.
                Logger.GetLogger().Information("AuthenticationPage.PostAccountToken - failed, {error}", ex.Message);
                authenticationSucceeded.SetResult(false);
                return;
            }
            Logger.GetLogger().Information("AuthenticationPage.PostAccountToken - StatusCode={status}", responseMessage.StatusCode);
            // Only an exact 200 reports success; any other status resolves the task with false.
            if ((int)responseMessage.StatusCode == 200)
            {
                // This waits five seconds before reporting success.
                await Task.Delay(5000);
                authenticationSucceeded.SetResult(true);
            }
            else
            {
                authenticationSucceeded.SetResult(false);
            }
        }
    }
}
