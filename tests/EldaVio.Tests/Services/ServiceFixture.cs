using System.Threading;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using Xamarin.Forms.Platform.Android;
using XLabs.Ioc;
using XLabs.Platform.Device;

namespace EldaVio.Tests.Services
{
    /// <summary>
    /// The app's services as they run once the app has started, pointed at the server on a
    /// 127.0.0.1 port.
    /// </summary>
    public static class ServiceFixture
    {
        /// <summary>
        /// Points the app at the port and gives it the identity every request line carries.
        /// </summary>
        public static void UseProvider(int port)
        {
            // Forms as the app starts it (the log reads it), while the test's awaits keep running
            // on the test's own context rather than on the unpumped main-thread queue.
            var testContext = SynchronizationContext.Current;
            HeadlessPlatform.Init();
            SynchronizationContext.SetSynchronizationContext(testContext);
            if (!Resolver.IsSet)
                Resolver.SetResolver(new SimpleContainer().Register<IDevice>(r => AndroidDevice.CurrentDevice).GetResolver());
            Config.Provider = new Provider("Test provider", "", $"http://127.0.0.1:{port}/", "", "", "", "", null, true, false);
            Config.UniqueID = "device-7";
            Config.ServerProtocol = 34;
            Config.LastTransactionID = 0;
        }
    }
}
