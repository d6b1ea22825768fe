using System.Linq;
using System.Text.Json.Nodes;
using EldaVio.Tests.Jobs.Misc;
using Xunit;

namespace EldaVio.Tests.Jobs.Tasks
{
    public class TaskDetailsTests
    {
        /// <summary>
        /// A catalog item with its quantity, added in a close entry's items, goes to the server
        /// inside the entry after its form.
        /// </summary>
        [Fact]
        public void ACatalogItemAddedInACloseEntryIsSentWithIt()
        {
            using (var session = new DeviceSession())
            {
                session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Install", "select MenuListView Close", "tap barcode_scanner_white.png",
                    "select ListViewCatalogCategoriesAndItems \"Water filter\"", "type Quantity/entry 3", "tap _imgOK", "back", "tap _imgSend", "wait 1");

                var close = Assert.Single(session.Entries("CloseTask"));
                Assert.Contains("</Form><CatItem0><Guid>e2bdc7c1-4363-45d6-b04d-697b6246d242</Guid><Quantity>3</Quantity><CatalogNumber>WF-10</CatalogNumber>", close.Payload);
            }
        }

        /// <summary>
        /// A discount past the item's limit, refused while editing an item already added, is not
        /// kept on the item once the edit is left: the close entry sends the item as it was.
        /// </summary>
        [Fact]
        public void ARefusedEditOfAnAddedCatalogItemLeavesItAsItWas()
        {
            using (var session = new DeviceSession())
            {
                session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Install", "select MenuListView Close", "tap barcode_scanner_white.png",
                    "select ListViewCatalogCategoriesAndItems \"Water filter\"", "type Quantity/entry 3", "tap _imgOK",
                    "hold 0 \"Swipe right\"", "type Discount/entry 50", "tap _imgOK", "answer OK", "tap _imgBack", "back", "tap _imgSend", "wait 1");

                var close = Assert.Single(session.Entries("CloseTask"));
                Assert.Contains("<Quantity>3</Quantity><CatalogNumber>WF-10</CatalogNumber><Price>45.5</Price><Discount>0</Discount>", close.Payload);
            }
        }

        /// <summary>
        /// A task counted item by item: its task item is counted by the camera reading its catalog
        /// number, and the count goes out as the close entry's item after its form.
        /// </summary>
        [Fact]
        public void ATaskItemCountedByScanningIsSentWithTheCloseEntry()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Repair", "select MenuListView Close", "tap barcode_scanner_white.png",
                    "tap barcode_scanner.png", "scan PV-2", "tap Cancel", "tap checkmark_white.png", "wait 1");

                Assert.Contains("Units scanned: 0/2", screens[6]);
                Assert.Contains("Units scanned: 1/2", screens[9]);
                var close = Assert.Single(session.Entries("CloseTask"));
                Assert.Contains("</Form><CatItem0><Guid>52d74d74-0162-4520-a88c-78a3fac744a0</Guid><TaskItemGuid>6a3e0b52-7d1f-4c8e-9b2a-5f4d3c2b1a09</TaskItemGuid><Quantity>1</Quantity><CatalogNumber>PV-2</CatalogNumber>", close.Payload);
            }
        }

        /// <summary>
        /// Two task items counted one after the other each go out with their price times their
        /// quantity as their total price.
        /// </summary>
        [Fact]
        public void EachCountedTaskItemIsSentWithItsTotalPrice()
        {
            using (var session = new DeviceSession(changeData: d => d["TaskItems"].AsArray().Add(new JsonObject { ["Guid"] = "7b4f1c63-8e20-4d9f-ac3b-6e5e4d3c2b1a", ["GUID"] = "7b4f1c63-8e20-4d9f-ac3b-6e5e4d3c2b1a",
                ["TaskGuid"] = "14e4f2fe-292d-4b0f-9cc7-5356be50613f", ["CatalogItemGuid"] = "e2bdc7c1-4363-45d6-b04d-697b6246d242", ["EntryType"] = "CloseTask", ["MaxQuantity"] = "2" })))
            {
                session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Repair", "select MenuListView Close", "tap barcode_scanner_white.png",
                    "tap barcode_scanner.png", "scan PV-2", "tap Cancel", "tap barcode_scanner.png", "scan WF-10", "tap Cancel", "tap checkmark_white.png", "wait 1");

                var close = Assert.Single(session.Entries("CloseTask"));
                Assert.Contains("<CatalogNumber>PV-2</CatalogNumber><Price>120</Price><Discount>0</Discount><TotalPrice>120</TotalPrice>", close.Payload);
                Assert.Contains("<CatalogNumber>WF-10</CatalogNumber><Price>45.5</Price><Discount>0</Discount><TotalPrice>45.5</TotalPrice>", close.Payload);
            }
        }

        /// <summary>
        /// A close form's task item field lists the task's items for the entry; the item picked is
        /// the field's value on the server.
        /// </summary>
        [Fact]
        public void ATaskItemPickedInACloseFormIsSentAsTheFieldsValue()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Repair", "select MenuListView Close", "tap \"Select value\"",
                    "select taskItemsListView 0", "tap _imgOK", "tap _imgSend", "wait 1");

                Assert.Contains("#taskItemsListView [1 row]", screens[6]);
                Assert.Contains("2   Replaced part | Pressure valve", screens[8]);
                var close = Assert.Single(session.Entries("CloseTask"));
                Assert.Contains("<Id>Part</Id>\n      <IsVisible>1</IsVisible>\n      <Value>6a3e0b52-7d1f-4c8e-9b2a-5f4d3c2b1a09</Value>", close.Payload);
            }
        }

        /// <summary>
        /// The task's ticket opens from its info with the additional customer named; a bid's work
        /// order opens with its task.
        /// </summary>
        [Fact]
        public void TicketAndWorkOrderInfoShowTheirCustomersAndTasks()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Install", "select MenuListView Info", "select listView 5001",
                    "back", "back", "back", "tap BIDS", "select _list Warehouse", "select _list 4");

                Assert.Contains("2   C-200 | City Library", screens[6]);
                Assert.Contains("0   Work order number | 7001", screens[12]);
                Assert.Contains("Inspect warehouse pumps | 1003", screens[12]);
            }
        }

        /// <summary>
        /// In distribution mode a close is made by scanning the task's number: the close form
        /// opens for that task and the entry reaches the server.
        /// </summary>
        [Fact]
        public void DistributionClosesTheTaskWhoseNumberIsScanned()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap DISTRIBUTION", "tap Close", "scan 1001", "tap _imgSend", "wait 1");

                Assert.Contains("link    Close", screens[1]);
                Assert.Contains("Install water filter", screens[3]);
                var close = Assert.Single(session.Entries("CloseTask"));
                Assert.Equal("b040722c-c35b-4b55-8b79-5573c4ad0013", close.TaskGuid);
            }
        }
    }
}
