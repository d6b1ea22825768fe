// Stands in for Xamarin.Essentials.Browser (Android): a link opens in the device's browser, which the Forms platform
// hands it to.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode { SystemPreferred, External }

    public static class Browser
    {
        public static Task OpenAsync(string uri) => OpenAsync(uri, BrowserLaunchMode.SystemPreferred);

        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Device.OpenUri(new Uri(uri));
            return Task.CompletedTask;
        }
    }
}
