extern alias server;
using System.IO;
using server::EldaVio.Server;
using Xunit;

namespace EldaVio.Tests.Jobs.Misc
{
    public class PoisTests
    {
        /// <summary>
        /// Browsing the POIs tile opens a customer's info (not a pick, as in the pickers that share
        /// the search page) with its files and contact; a file the server proxies is prepared by
        /// the server and downloaded to the device, a web page goes to the browser, and the contact
        /// opens.
        /// </summary>
        [Fact]
        public void ACustomersInfoShowsItsContactAndDownloadsItsFile()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("location 32.8190 34.9980", "tap POIS", "select ListViewParentPois 0", "select ListViewPois \"Harbor Cafe\"",
                    "select ListViewPois cafe-floor-plan", "wait 1", "select ListViewPois cafe-menu", "select ListViewPois \"Noa Mizrahi\"");

                Assert.Contains("== PoiInfoPageX1", screens[4]);
                Assert.Contains("Phone 1 | 04-8123456", screens[4]);
                Assert.Equal("Kitchen at the back; the water filter is under the sink.\n",
                    File.ReadAllText(Path.Combine(session.DataFolder, "external", "OTFiles", "cafe-floor-plan.txt")));
                Assert.Contains("open: https://harbor-cafe.example.com/menu", screens[7]);
                Assert.Contains("== ContactInfoPage", screens[8]);
            }
        }
    
        /// <summary>
        /// A contact's number stored with its country code and spaces is dialed as it is stored.
        /// </summary>
        [Fact]
        public void AContactsNumberWithItsCountryCodeIsDialedAsStored()
        {
            using (var session = new DeviceSession(data => data["PoiContacts"][0]["BusinessPhone"] = "+972 4 8123456"))
            {
                var screens = session.Run("location 32.8190 34.9980", "tap POIS", "select ListViewParentPois 0", "select ListViewPois \"Harbor Cafe\"",
                    "select ListViewPois \"Noa Mizrahi\"", "tap phone.png");

                Assert.Contains("phone call: +972 4 8123456", screens[6]);
            }
        }

        /// <summary>
        /// The POIs tile's search finds a POI by part of its name: the layer holding it opens on
        /// that POI.
        /// </summary>
        [Fact]
        public void APoiIsFoundByPartOfItsName()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("location 32.8190 34.9980", "tap POIS", "type Search harb", "select ListViewParentPois 0");

                Assert.Contains("#ListViewPois [1 row]\n          0   Harbor Cafe", screens[4]);
            }
        }

        /// <summary>
        /// A new POI added from the POIs tile reaches the server as an AddPoi entry naming the
        /// chosen layer and type by their values, and becomes a POI of that layer there; pulling
        /// the layer's list brings it to the device.
        /// </summary>
        [Fact]
        public void ANewPoiIsAddedToTheChosenLayer()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("location 32.8190 34.9980", "tap POIS", "tap plus.png", "type 0/3 \"Port Kiosk\"",
                    "tap 1/chevron_down_grey.png", "select _list Customers", "tap 2/2", "select _list Customer",
                    "type 3/3 C-300", "tap _imgSend", "wait 1", "select ListViewParentPois Customers", "pull");

                Assert.DoesNotContain("Port Kiosk", screens[12]);
                Assert.Contains("2   Port Kiosk", screens[13]);
                Assert.Single(session.Entries("AddPoi"));
                var poi = session.Server.BackEnd.Find("Pois", "Name", "Port Kiosk");
                Assert.Equal(("df7cc0ac-d98a-498c-b4a4-ac484d2d6ac7", "2", "C-300"),
                    (BackEnd.Str(poi, "LayerGuid"), BackEnd.Str(poi, "Type"), BackEnd.Str(poi, "CustomerNumber")));
            }
        }
    }
}
