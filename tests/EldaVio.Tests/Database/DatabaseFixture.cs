using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autofac;
using EldaVio.Globals;

namespace EldaVio.Tests.Database
{
    /// <summary>
    /// The app's repositories as App.RegisterServicesAndRepositories registers them, over the app's
    /// database file. The file lives where the app keeps it, the Personal folder; before the
    /// database is first opened that folder is pointed at a new temp folder.
    /// </summary>
    public static class DatabaseFixture
    {
        private static readonly object Gate = new object();
        private static bool _homeSet;

        public static T Resolve<T>()
        {
            lock (Gate)
            {
                if (!_homeSet)
                {
                    var home = Path.Combine(Path.GetTempPath(), "EldaVio.Tests." + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(home);
                    Environment.SetEnvironmentVariable("HOME", home);
                    // .NET on Linux takes the Personal folder from XDG_DOCUMENTS_DIR.
                    Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", home);
                    _homeSet = true;
                }

                if (IOCContainer.Container?.IsRegistered<T>() != true)
                {
                    Type.GetType("EldaVio.App, EldaVio", true)
                        .GetMethod("RegisterServicesAndRepositories", BindingFlags.NonPublic | BindingFlags.Static)
                        .Invoke(null, null);

                    // The app resolves every repository as it starts, so each table exists before
                    // a query joins or loads relationships across tables.
                    foreach (var registration in IOCContainer.Container.ComponentRegistry.Registrations
                                 .Where(r => r.Activator.LimitType.Name.EndsWith("Repository")))
                    {
                        IOCContainer.Container.ResolveService(registration.Services.First());
                    }
                }

                return IOCContainer.Container.Resolve<T>();
            }
        }
    }
}
