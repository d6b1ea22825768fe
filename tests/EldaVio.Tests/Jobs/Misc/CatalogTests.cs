using System.Linq;
using System.Text.Json.Nodes;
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

        /// <summary>
        /// An item whose datasheet cannot be downloaded opens an empty PDF page, and the app stays
        /// up: back leads to the catalog again.
        /// </summary>
        [Fact]
        public void AnItemWhosePdfCannotBeDownloadedLeavesTheAppRunning()
        {
            using (var session = new DeviceSession(data => data["CatalogItems"].AsArray().OfType<JsonObject>().Single(c => (string)c["CatalogNumber"] == "FH-1")["PictureUrl"] = "http://127.0.0.1:9/files/filter-housing.pdf"))
            {
                var screens = session.Run("tap CATALOG", "select ListViewCatalogCategoriesAndItems 0", "wait 2", "back");

                Assert.DoesNotContain(screens, s => s.Contains("!! "));
                Assert.Contains("== PdfViewerPage", screens[3]);
                Assert.Contains("== CatalogCategoriesAndItemsPageX1", screens[4]);
            }
        }
    }
}
