using System.Net.Http;

namespace EldaVio.Droid
{
    /// <summary>
    /// The handler of the app's one shared HttpClient (NetworkConnectionService). It keeps the
    /// platform defaults: redirects are followed and cookies are kept for the client's lifetime.
    /// </summary>
    public class CustomAndroidClientHandler : HttpClientHandler
    {
    }
}
