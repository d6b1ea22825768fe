using Android.App;
using Android.Content;
using EldaVio.Droid;
using EldaVio.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(AuthenticationPage), typeof(AuthenticationPageRenderer))]
namespace EldaVio.Droid
{
    /// <summary>
    /// Gives the authentication page the way to show the authenticator's sign-in UI: an activity
    /// started from this one.
    /// </summary>
    public class AuthenticationPageRenderer : PageRenderer
    {
        public AuthenticationPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            var activity = Context as Activity;
            ((AuthenticationPage)e.NewElement).SetOAuth2Authenticator(auth => activity.StartActivity(auth.GetUI(activity)));
        }
    }
}
