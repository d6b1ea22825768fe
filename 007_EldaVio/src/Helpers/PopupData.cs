using System.Collections;
using Xamarin.Forms;

namespace EldaVio.Helpers
{
    /// <summary>
    /// Message of the choice pop-up: sent with "Show" to open the list on ParentPage, and sent
    /// back with "ReturnedFromPopup" carrying the chosen SelectedItem (null when none).
    /// </summary>
    public class PopupData
    {
        public IList ItemsSource { get; set; }
        public string Title { get; set; }
        public bool IsDisplayTitle { get; set; }
        public Page ParentPage { get; set; }
        public object SelectedItem { get; set; }
    }
}
