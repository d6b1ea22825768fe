using System;
using System.Collections.Generic;
using System.Linq;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Database;
using EldaVio.Tests.Database;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using XLabs.Ioc;
using XLabs.Platform.Device;

namespace EldaVio.Tests.Pages
{
    /// <summary>
    /// Page models as the app runs them: the app's container and database (DatabaseFixture), its
    /// texts, and a headless screen whose main page is a navigation page. Work the page models post
    /// to the main thread runs while a test waits on the queue.
    /// </summary>
    public static class PageModelFixture
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        public static INavigation Start()
        {
            HeadlessPlatform.Init();
            // The device the message builder reads, as the app's main activity registers it.
            if (!Resolver.IsSet)
            {
                var container = new SimpleContainer();
                container.Register<IDevice>(t => AndroidDevice.CurrentDevice);
                Resolver.SetResolver(container.GetResolver());
            }
            DatabaseFixture.Resolve<IFormsRepository>();
            Strings.Initialize();
            // The settings a config reply sets before any page opens, at their defaults.
            Config.TaskSentEntryDisplayCustomization = new List<string>(3) { "[EntryType]", "[EntryDate]", "[TaskNum]" };
            Config.FormSentEntryDisplayCustomization = new List<string>(3) { "[EntryType]", "[EntryDate]", "[CustomerName]" };
            Config.FreeBusyStatusRules = new Dictionary<EntryType, BusyStatus>();
            var application = new Application { MainPage = new NavigationPage(new ContentPage()) };
            HeadlessPlatform.Load(application);
            HeadlessPlatform.Queue.RunUntilIdle(TimeSpan.FromMilliseconds(50), Timeout);
            return application.MainPage.Navigation;
        }

        public static void RunUntil(Func<bool> done)
        {
            Assert(HeadlessPlatform.Queue.RunUntil(done, Timeout), "the page model did not get there in time");
        }

        /// <summary>
        /// Waits for the next alert, answers it and returns its message.
        /// </summary>
        public static string AnswerAlert()
        {
            AlertArguments alert = null;
            RunUntil(() => (alert = HeadlessPlatform.Current.Dialogs.Select(d => d.Arguments).OfType<AlertArguments>().FirstOrDefault()) != null);
            alert.SetResult(true);
            HeadlessPlatform.Queue.RunUntilIdle(TimeSpan.FromMilliseconds(50), Timeout);
            return alert.Message;
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new TimeoutException(message);
        }
    }
}
