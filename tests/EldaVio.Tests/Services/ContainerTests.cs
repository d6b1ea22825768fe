using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.Services.Database;
using EldaVio.Tests.Database;
using EldaVio.Tests.Jobs.Start;
using Xunit;

namespace EldaVio.Tests.Services
{
    public class ContainerTests
    {
        [Fact]
        public void EveryRegistrationOfTheAppResolves()
        {
            ServiceFixture.UseProvider(DeviceProcess.FreePort());
            // Builds the container with App.RegisterServicesAndRepositories, as the app does.
            DatabaseFixture.Resolve<IKeyValuePairsRepository>();

            foreach (var registration in IOCContainer.Container.ComponentRegistry.Registrations)
            {
                foreach (var service in registration.Services)
                {
                    Assert.NotNull(IOCContainer.Container.ResolveService(service));
                }
            }
        }
    }
}
