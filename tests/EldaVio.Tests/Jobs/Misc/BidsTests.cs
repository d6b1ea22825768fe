using System.Linq;
using Xunit;

namespace EldaVio.Tests.Jobs.Misc
{
    public class BidsTests
    {
        /// <summary>
        /// The open bid is viewed (BidViewedByApp, QueryBid for its task) and accepted; the first
        /// acceptance wins it, and after a refresh it stands under Won with its task now hers.
        /// </summary>
        [Fact]
        public void AnAcceptedBidIsWonAfterTheServerChoosesTheWinner()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap BIDS", "select _list \"Filter replacement at the library\"", "tap _imgAccept", "tap Refresh", "wait 1", "tap Won");

                Assert.Contains("Task number | 1004", screens[2]);
                Assert.Single(session.Entries("BidViewedByApp"));
                Assert.Single(session.Entries("AcceptBid"));
                Assert.DoesNotContain("Filter replacement at the library", screens[5]);
                Assert.Contains("Filter replacement at the library | 12/31/2027 23:59 | Won", screens[6]);
            }
        }

        /// <summary>
        /// A conditional acceptance goes through the form linked to it: the bid page closes, the
        /// form opens in its place, and the filled form is sent as the bid's answer.
        /// </summary>
        [Fact]
        public void AConditionalAcceptanceIsSentWithItsLinkedForm()
        {
            using (var session = new DeviceSession(employee: 1))
            {
                var screens = session.Run("type _entryEmployeeNumber 102", "type _entryEmployeePassword 5678", "tap _btnOK",
                    "tap BIDS", "select _list \"Filter replacement at the library\"", "tap _imgConditionAccept", "type 0/2 \"Only after 10:00\"", "tap _imgSend", "wait 2");

                Assert.Contains("label   Bid conditions", screens[6]);
                var answer = Assert.Single(session.Entries("ConditionallyAcceptBid"));
                Assert.Contains("<BidGuid>bdd201f1-8d03-4ccd-8c4a-3510dbd51ffd</BidGuid>", answer.Payload);
                Assert.Contains("Only after 10:00", answer.Payload);
            }
        }
    }
}
