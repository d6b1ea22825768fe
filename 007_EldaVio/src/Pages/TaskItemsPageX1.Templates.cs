using Xamarin.Forms;

namespace EldaVio.Pages
{
    /// <summary>
    /// The swipe panels and the group header of the items list are built in code.
    /// </summary>
    public partial class TaskItemsPageX1
    {
        private void LoadTemplates()
        {
            LoadSwipeTemplates();
            listView.GroupHeaderTemplate = new DataTemplate(() => new GroupHeaderTemplate { parentValues = new object[] { this } }.LoadDataTemplate());
        }
    }
}
