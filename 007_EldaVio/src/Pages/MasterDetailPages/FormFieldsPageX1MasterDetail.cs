/*
 * Hosts FormFieldsPageX1 as the detail with a FormsSubMenuPage drawer whose title is the group
 * name and whose items come from the form page. Tapping an item runs its action and closes the
 * drawer, except for items that open a submenu. Closing the drawer rebuilds the menu items from
 * the form page.
 */
using EldaVio.DataModels;
using EldaVio.DataModels.DatabaseTables.Workflows;
using EldaVio.Pages.Menus;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Pages.Menus;
using System.Collections.Generic;
using Xamarin.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Pages.MasterDetailPages
{
	public class FormFieldsPageX1MasterDetail : MasterDetailPage
    {
        public FormFieldsPageX1 FormFieldsPage { get; }
        public FormsSubMenuPage SubMenuPage { get; }

        public FormFieldsPageX1MasterDetail(
            EntryType entryType,
            Shared.DataModels.DatabaseTables.Forms.Form form,
            List<Task> tasks,
            string groupName,
            TaskWorkflowStep taskWorkflowStep = null,
            bool fromTasks = false)
        {
            // The first task is passed as the current task alongside the full list, so tasks must
            // hold at least one item or indexing throws.
            FormFieldsPage = new FormFieldsPageX1(
                entryType: entryType,
                selectedForm: form,
                task: tasks[0],
                page: this,
                tasks: tasks,
                taskWorkflowStep: taskWorkflowStep,
                fromTasks: fromTasks);

            // The initial items are taken once here; later refreshes come from the
            // IsPresentedChanged handler.
            SubMenuPage = new FormsSubMenuPage(
                menuItems: FormFieldsPage.GetMenuItems());

            SubMenuPage.PageModel.Title = groupName;
            SubMenuPage.ListView.ItemTapped += (sender, args) =>
            {
                var menuItem = args.Item as MyMenuItem;
                // Tapped items that are not a MyMenuItem are ignored.
                if (menuItem == null)
                    return;

                if (!menuItem.NeedToDisplaySubMenu)
                {
                    IsPresented = false;
                }

                menuItem.Action();
            };

            Master = SubMenuPage;
            Detail = FormFieldsPage;

            if (Device.OS == TargetPlatform.Windows)
            {
                Master.Icon = StyleKit.Icons.Menu;
            }

            IsPresentedChanged += TasksPageMasterDetail_IsPresentedChanged;
        }

        private void TasksPageMasterDetail_IsPresentedChanged(object sender, System.EventArgs e)
        {
            if (!IsPresented)
            {
                // The items are rebuilt on every close, so they reflect the form page's current
                // state when the drawer next opens.
                SubMenuPage.ListView.ItemsSource = FormFieldsPage.GetMenuItems();
            }
        }
    }
}
