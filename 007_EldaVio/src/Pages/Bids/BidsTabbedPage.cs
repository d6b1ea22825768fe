/*
 * Tabbed page showing three bid lists, one tab each for open bids, won bids, and bids neither open
 * nor won, in that order.
 */
using EldaVio.Globals;
using EldaVio.Pages.FormFormKind;
using Xamarin.Forms;

namespace EldaVio.Pages.Bids
{
    public class BidsTabbedPage : TabbedPage
    {
        public BidsTabbedPage()
        {
            Title = Strings.Bids;
            Children.Add(new BidsPage(Shared.Enums.BidsListType.Open));
            Children.Add(new BidsPage(Shared.Enums.BidsListType.Won));
            Children.Add(new BidsPage(Shared.Enums.BidsListType.NotOpenAndNotWon));
        }

    }
}
