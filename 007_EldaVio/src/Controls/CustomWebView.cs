using Xamarin.Forms;

namespace EldaVio.Controls
{
    /// <summary>
    /// Web view of a web form.
    /// </summary>
    public class CustomWebView : WebView
    {
    }
}
