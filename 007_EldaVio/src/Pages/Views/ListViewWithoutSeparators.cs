using Xamarin.Forms;

namespace EldaVio.Pages.Views
{
    /// <summary>
    /// List whose rows draw their own spacing, so no separator lines are drawn.
    /// </summary>
    public class ListViewWithoutSeparators : ListView
    {
        public ListViewWithoutSeparators()
        {
            SeparatorVisibility = SeparatorVisibility.None;
        }
    }
}
