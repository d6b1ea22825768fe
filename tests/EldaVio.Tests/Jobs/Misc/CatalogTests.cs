using Xunit;

namespace EldaVio.Tests.Jobs.Misc
{
    public class CatalogTests
    {
        /// <summary>
        /// The catalog synced from the server opens on its only category's items; a search keeps
        /// the matching item, which opens with its name, number, price and stock shown.
        /// </summary>
        [Fact]
        public void ASearchedCatalogItemOpensWithItsDetails()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap CATALOG", "type SearchBar valve", "select ListViewCatalogCategoriesAndItems 0");

                Assert.Contains("Water filter | WF-10 | Replacement filter cartridge", screens[1]);
                Assert.Contains("[1 row]", screens[2]);
                Assert.Contains("0   Pressure valve - PV-2", screens[3]);
                Assert.Contains("7   Global stock: 5", screens[3]);
            }
        }
    }
}
