/*
 * Handles the user's interaction with the tasks page: taps, long presses and swipes on the task
 * list, the side drawer menu, the dashboard counters, the filter popup and the meter-selection
 * popup. Most handlers pass their work to PageModel and pick the action from the page model type,
 * the permissions and the configuration. They then either fill MenuListView and open the drawer,
 * or navigate. Handlers share state through several fields: _selectedIndex, the swipe flags set
 * while swiping and read when the swipe ends, _currentlyClickedTask for the info sub-menu,
 * _collapsedGroups and the _lastDashboardUpdate throttle. In the filter popup, icon taps mark a
 * choice, Save or Unfilter applies it and refreshes the list, and the layout-changed handlers
 * restore the highlights from the current filter values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using Syncfusion.Data.Extensions;
using Syncfusion.DataSource;
using Syncfusion.DataSource.Extensions;
using Syncfusion.ListView.XForms;
using Syncfusion.SfNavigationDrawer.XForms;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using SharedGlobals = EldaVio.Shared.Globals;
using Button = Xamarin.Forms.Button;
using Color = Xamarin.Forms.Color;
using Ellipse = Xamarin.Forms.Shapes.Ellipse;
using Frame = Xamarin.Forms.Frame;
using Image = Xamarin.Forms.Image;
using StackLayout = Xamarin.Forms.StackLayout;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;
using SwipeDirection = Syncfusion.ListView.XForms.SwipeDirection;
using SwipeEndedEventArgs = Syncfusion.ListView.XForms.SwipeEndedEventArgs;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;
using static EldaVio.Shared.Globals.MyUtils;
namespace EldaVio.Pages
{
    public partial class TasksPageX1 : ContentPage
    {
        /// <summary>
        /// The list is disabled during handling so repeated taps cannot start overlapping async
        /// work; every return path re-enables it. The checks run in a fixed order: item kind,
        /// closed state, closed-and-not-done mode, multi-selection, automatic navigation, then the
        /// drawer menu by page type.
        /// </summary>
        private async void ListView_OnItemTapped(object sender, ItemTappedEventArgs e) {
            listView.IsEnabled = false;
            // A group header's ItemData is a GroupResult, not a Task, so the check below returns
            // right after the group's first task index is recorded.
            if (e.ItemType == ItemType.GroupHeader) {
                var group = e.ItemData as GroupResult;
                _selectedIndex = GetGroupFirstTaskIndex(group);
            }

            // Editable pages ignore taps on tasks entirely.
            if (!(e?.ItemData is Task task) || PageModel.PageModelType == TasksPageModelType.Editable) {
                listView.IsEnabled = true;
                return;
            }

            // A closed task only shows its info, unless the page lists closed-and-not-done tasks,
            // which go on to the reopen logic below.
            if (task?.Status == TaskStatus.Closed && !PageModel.IsClosedAndNotDone) {
                await PageModel.OnInfoClick(task);
                listView.IsEnabled = true;
                return;
            }

            // The index is taken from DisplayItems, so it reflects the grouped and sorted order
            // shown on screen rather than the order of the source list.
            _selectedIndex                = listView.DataSource.DisplayItems.IndexOf(task);
            PageModel.LastClickedTaskNumber = task.Number;

            if (PageModel.IsClosedAndNotDone) {
                // Info is shown for the closed list, for server protocol below 32, or without the
                // reopen permission; only when none of these holds is the task menu offered in the
                // drawer.
                if (PageModel.TasksListType == TasksListType.Closed ||
                    SharedGlobals.Config.ServerProtocol < 32                ||
                    !SharedGlobals.Config.CheckPermissions(Permissions.ReopenNotDoneTask)) await PageModel.OnInfoClick(task);
                else {
                    MenuListView.ItemsSource = PageModel.GetTaskMenuItems(task);
                    DisplayDrawer();
                }
            }
            else if (PageModel.IsMultiSelectionMode)
                {
                    // The restriction applies only when adding a task to the selection, so a task
                    // that is already selected can still be deselected.
                    if (PageModel.IsTaskNotAllowedSendEntryByCluster(task) && !task.IsSelected)
                    {
                        SharedGlobals.MyUtils.Alert(Globals.Strings.ThisTaskIsNotAllowedToSendEntriesAsPartOfGroupedEntries, Globals.Strings.Attention, Globals.Strings.OK);
                        listView.IsEnabled = true;
                        return;
                    }
                    task.IsSelected = !task.IsSelected;
                }
                else if (PageModel.IsAutoGoToCloseTask(task))
                {
                    await PageModel.OnAutoGoToCloseTask(task);
                }
                else if (SharedGlobals.Config.IsIec)
                {
                    // With IEC configuration the tap goes straight to meter entry with index 1 and
                    // an empty meter number, using the full task looked up by Guid.
                    await PageModel.OnAutoGoToMeterEntry(1, "", PageModel.GetTask(task.Guid));
                }
                else if (SharedGlobals.Config.AutoOpenTaskEntry.HasValue && PageModel.IsEntryAllowedByWorkorderWorkflow(task))
                {
                    await PageModel.OnAutoGoToTaskEntry(task);
                }
                else
                {
                    // Page types with no case here fall through and only re-enable the list.
                    switch (PageModel.PageModelType)
                    {
                        case TasksPageModelType.Static:
                        {
                            // The full record is stored even when null; MenuListView_ItemTapped
                            // then skips the additional-info sub-menu because it checks for null.
                            var fullTask = PageModel.GetTask(task.Guid);
                            _currentlyClickedTask = fullTask;
                            if (fullTask == null) {
                                Logger.GetLogger().Error("Unable to GetTask in ListView_OnItemTapped of TasksPageX1.xaml.cs with guid {TaskGuid}",
                                                         task.Guid);
                                break;
                            }

                            // The full record replaces the list item so the menu and display rows
                            // come from it. DisplayRow1 becomes the drawer header, and the menu
                            // stack is cleared so sub-menu navigation starts again from the top
                            // level.
                            task                         = fullTask;
                            MenuListView.ItemsSource = PageModel.GetTaskMenuItems(task);
                            task.SetDisplayRows();
                            PageModel.SelectedTaskFirstRow = task.DisplayRow1;
                            PageModel.MenuItemsListsStack.Clear();
                            DisplayDrawer();
                            break;
                        }
                        case TasksPageModelType.NextEntry:
                        case TasksPageModelType.TasksQueue: {
                            MenuListView.ItemsSource = PageModel.GetTaskMenuItems(task);
                            // These page types show no header row above the menu.
                            PageModel.SelectedTaskFirstRow = null;
                            DisplayDrawer();
                            break;
                        }
                    }
                }

            listView.IsEnabled = true;
        }

        /// <summary>
        /// A long press records the pressed item's index the same way a tap does, including on a
        /// group header. If either permission allows multiple selection and the page is not
        /// editable, it toggles multi-selection mode.
        /// </summary>
        private void ListView_OnItemHolding(object sender, ItemHoldingEventArgs e) {
            if (e.ItemType == ItemType.GroupHeader) {
                var group = e.ItemData as GroupResult;
                _selectedIndex = GetGroupFirstTaskIndex(group);
            }
            else if (e.ItemType == ItemType.Record) {
                var task = e.ItemData as Task;
                _selectedIndex = listView.DataSource.DisplayItems.IndexOf(task);
            }

            if (SharedGlobals.Config.CheckPermissions4(Permissions4.AllowTasksMultiEntries) ||
                SharedGlobals.Config.CheckPermissions5(Permissions5.LimitMultipleTaskSelectionByEntry))
                if (!PageModel.IsEditable)
                    PageModel.IsMultiSelectionMode = !PageModel.IsMultiSelectionMode;
        }

        private void ListView_OnSwiping(object sender, SwipingEventArgs e) {
            // Offsets up to 250 are ignored, so short drags do not count as swipes. Past that, the
            // flag for an allowed direction is set for ListView_OnSwipeEnded, and a direction that
            // is not allowed leaves the event unhandled.
            if (e.SwipeOffSet <= 250) return;
            
            if (e.SwipeDirection == SwipeDirection.Right && PageModel.CanSwipeRight) {
                _isSwipeRight = true;
                e.Handled = true;
            }
            else if (e.SwipeDirection == SwipeDirection.Left && PageModel.CanSwipeLeft) {
                _isSwipeLeft = true;
                e.Handled = true;
            }
            else return;

            // Stored on the page model only for a swipe in an allowed direction.
            var task = e.ItemData as Task;
            PageModel.SelectedTaskSwiped = task;
        }

        /// <summary>
        /// Right swipe shows info and left swipe goes to the next entry, chosen by the flags set in
        /// ListView_OnSwiping. The flags are cleared on every handled path so the next swipe starts
        /// clean. ResetSwipe runs in every case to return the row to its place.
        /// </summary>
        private async void ListView_OnSwipeEnded(object sender, SwipeEndedEventArgs e) {
            if (PageModel.CanSwipeRight || PageModel.CanSwipeLeft) {
                var task = e.ItemData as Task;
                // As with taps, a closed task only shows info unless the page lists
                // closed-and-not-done tasks.
                if (task?.Status == TaskStatus.Closed && !PageModel.IsClosedAndNotDone) {
                    await PageModel.OnInfoClick(task);
                    _isSwipeRight = false;
                    _isSwipeLeft  = false;
                    return;
                }
                
                _selectedIndex = e.ItemIndex;
                // In closed-and-not-done mode both directions show info for the list item without
                // loading the full record.
                if (PageModel.IsClosedAndNotDone) await PageModel.OnInfoClick(task);
                else {
                    var fullTask = PageModel.GetTask(task.Guid);
                    if (fullTask == null) {
                        Logger.GetLogger().Error(
                                                 "Unable to GetTask in ListView_OnSwipeEnded of TasksPageX1.xaml.cs with guid {TaskGuid}",
                                                 task.Guid);
                    }
                    else if (_isSwipeRight)
                        await PageModel.OnInfoClick(fullTask);
                    else if (_isSwipeLeft)
                        await PageModel.OnNextEntryClick(fullTask);
                }

                _isSwipeRight = false;
                _isSwipeLeft  = false;
            }

            listView.ResetSwipe();
        }

        /// <summary>
        /// Logs the action before handing chat opening to the page model.
        /// </summary>
        private void OnChatTapped(object sender, EventArgs args) {
            Logger.GetLogger().Information("Open Chat from TASKS Page");
            PageModel.OpenChat();
        }

        private void OnFiltersTapped(object sender, EventArgs args) {
            popupLayout.Show();
        }
        
        /// <summary>
        /// The click effect is awaited before acting. An open drawer is closed first, so back only
        /// leaves the page when no drawer is showing.
        /// </summary>
        private async void OnBackTapped(object sender, EventArgs args) {
            await SharedGlobals.MyUtils.ViewsClickEffect(sender as Image);

            if (navigationDrawer.IsOpen)
                HideDrawer();
            else {
                // The InJob check and StartJob keep rapid repeated taps from running the back
                // command more than once while a job is active.
                if (PageModel.InJob()) return;
                PageModel.StartJob();
                PageModel.BackCommand.Execute(null);
            }
        }

        /// <summary>
        /// _collapsedGroups records groups the user collapsed. Changes made while
        /// _isInitiatedByCode is set are ignored, so programmatic expanding and collapsing does not
        /// alter that record. Removal matches by Key, so a different group instance with the same
        /// key is still removed.
        /// </summary>
        private void ListView_OnGroupExpanded(object sender, GroupExpandCollapseChangedEventArgs e) {
            if (!_isInitiatedByCode)
                e.Groups.ForEach(g1 => { _collapsedGroups.RemoveWhere(g2 => g1.Key.Equals(g2.Key)); });
        }

        private void ListView_OnGroupCollapsed(object sender, GroupExpandCollapseChangedEventArgs e) {
            if (!_isInitiatedByCode)
                e.Groups.ForEach(g => { _collapsedGroups.Add(g); });
        }

        private void OnMenuTapped(object sender, EventArgs args) {
            // Sub-menu items are loaded only when the drawer is about to open, and the header row
            // is cleared because this menu is not tied to a task.
            if (!navigationDrawer.IsOpen) MenuListView.ItemsSource = GetSubMenuItems();
            PageModel.SelectedTaskFirstRow = null;
            ToggleDrawer();
        }

        public ICommand GroupSendEntryCommand
        {
            get
            {
                // The command is created once and cached. It first clears selection on all tasks
                // and then selects the group's items, so exactly that group ends up selected.
                return _groupSendEntryCommand = _groupSendEntryCommand ??
                                                new Command<IEnumerable<Task>>(items =>
                                                                               {
                                                                                   PageModel.Tasks.ForEach(t =>
                                                                                                           {
                                                                                                               t
                                                                                                                .IsSelected =
                                                                                                                   false;
                                                                                                           });
                                                                                   items.ForEach(t =>
                                                                                                 {
                                                                                                     t.IsSelected =
                                                                                                         true;
                                                                                                 });

                                                                                   var menuItems =
                                                                                       GetSubMenuItems(true);
                                                                                   // If the drawer is already open, the selection
                                                                                   // changes but the menu is left as it is.
                                                                                   if (!navigationDrawer.IsOpen) {
                                                                                       MenuListView.ItemsSource =
                                                                                           menuItems;
                                                                                       // A single menu item other than Reassign runs at
                                                                                       // once without opening the drawer. For example, if
                                                                                       // only one action applies to the group, it is
                                                                                       // invoked directly; two items, or Reassign alone,
                                                                                       // open the drawer.
                                                                                       if (menuItems.Count() ==
                                                                                           1 &&
                                                                                           !string.Equals(
                                                                                                          menuItems
                                                                                                             .First()
                                                                                                             .Title,
                                                                                                          Globals
                                                                                                             .Strings
                                                                                                             .Reassign))
                                                                                           menuItems.First().Action
                                                                                              .Invoke();
                                                                                       else {
                                                                                           PageModel
                                                                                                   .SelectedTaskFirstRow
                                                                                               = null;
                                                                                           navigationDrawer.IsOpen =
                                                                                               true;
                                                                                       }
                                                                                   }
                                                                               });
            }
        }

        /// <summary>
        /// The menu list is disabled while the tapped item is handled. An Info item that needs a
        /// sub-menu drills into the clicked task's additional info. The current items are pushed
        /// onto MenuItemsListsStack so they can be restored, and the item title becomes the header.
        /// </summary>
        private void MenuListView_ItemTapped(object sender, ItemTappedEventArgs e) {
            (sender as SfListView).IsEnabled = false;
            var view    = sender as SfListView;
            var menuItem      = e.ItemData as MyMenuItem;
            if (menuItem.IconName.Equals((string)SharedGlobals.StyleKit.Icons.Info) && menuItem.NeedToDisplaySubMenu) {
                if (_currentlyClickedTask != null) {
                    PageModel.SelectedTaskFirstRow = menuItem.Title;
                    PageModel.MenuItemsListsStack.Push(MenuListView.ItemsSource as ObservableCollection<MyMenuItem>);
                    MenuListView.ItemsSource = PageModel.GetAdditionalInfoMenuItems(menuItem.Title,
                        _currentlyClickedTask.AdditionalInfoParsed);
                }
            }
            else {
                // The drawer closes only at the top menu level and for an item without a sub-menu;
                // the item's action runs in either case.
                if (PageModel.MenuItemsListsStack.Count == 0 && !menuItem.NeedToDisplaySubMenu)
                    HideDrawer();
                menuItem?.Action.Invoke();
            }

            (view as SfListView).IsEnabled = true;
        }

        /// <summary>
        /// Dashboard taps are throttled by _lastDashboardUpdate: a tap 0.4 s after the last
        /// accepted one is ignored, while one 1.5 s later is accepted. After the status is applied,
        /// all groups collapse when there is more than one.
        /// </summary>
        private void Handle_Tapped_DashboardNew(object sender, EventArgs e) {
            if (DateTime.UtcNow - _lastDashboardUpdate > TimeSpan.FromSeconds(1)) {
                PageModel.OnDashboardTapCommand.Execute(TaskStatus.New);
                _lastDashboardUpdate = DateTime.UtcNow;
                if (listView.DataSource.Groups?.Count > 1) listView.CollapseAll();
            }
        }

        /// <summary>
        /// Same one-second throttle and collapse rule as the New counter, for in-progress tasks.
        /// </summary>
        private void Handle_Tapped_DashboardInProgress(object sender, EventArgs e) {
            if (DateTime.UtcNow - _lastDashboardUpdate > TimeSpan.FromSeconds(1)) {
                PageModel.OnDashboardTapCommand.Execute(TaskStatus.InProgress);
                _lastDashboardUpdate        = DateTime.UtcNow;
                if (listView.DataSource.Groups?.Count > 1) listView.CollapseAll();
            }
        }
        
        /// <summary>
        /// Same one-second throttle and collapse rule, applying the Closed status for today's
        /// completed counter.
        /// </summary>
        private void Handle_Tapped_DashboardTodaysComp(object sender, EventArgs e) {
            if (DateTime.UtcNow - _lastDashboardUpdate > TimeSpan.FromSeconds(1)) {
                PageModel.OnDashboardTapCommand.Execute(TaskStatus.Closed);
                _lastDashboardUpdate        = DateTime.UtcNow;
                if (listView.DataSource.Groups?.Count > 1) listView.CollapseAll();
            }
        }

        /*priority filter logic*/
        private void PriorityEllipseTapped(object sender, EventArgs e) {
            // A stroke thickness of 1 means unselected, so tapping a selected ellipse clears it.
            // Otherwise every sibling, which must all be ellipses for the cast in the loop, is
            // reset, and this one is marked with a blue thickness-2 stroke. The priority is only
            // staged in TmpTasksFilterPriority; FiltersSaveBtnTapped applies it.
            var ellipse = sender as Ellipse;
            if (ellipse == null) return;
	            
            if (Math.Abs(ellipse.StrokeThickness - 1) > double.Epsilon) {
                ellipse.StrokeThickness   = 1;
                ellipse.Stroke = Brush.Black;
                PageModel.TmpTasksFilterPriority = null;
            }
            else {
                if (!(ellipse.Parent is StackLayout sl)) return;
                foreach (Ellipse child in sl.Children) {
                    child.Stroke          = Brush.Black;
                    child.StrokeThickness = 1;
                }

                ellipse.Stroke          = Brush.Blue;
                ellipse.StrokeThickness = 2;
                PageModel.TmpTasksFilterPriority = GetTaskPriorityByColor(ellipse.Fill);
            }
        }

        /*status filter logic*/
        private void StatusIconTapped(object sender, EventArgs e) {
            var frame = sender as Frame;
            if (frame == null) return;

            // A blue background marks the selected status icon. Unlike priority, the status filter
            // is assigned directly rather than staged. Siblings must all be Frames whose content
            // is an Image.
            if (frame.BackgroundColor == Xamarin.Forms.Color.Blue) {
                frame.BackgroundColor      = Xamarin.Forms.Color.Transparent;
                PageModel.TasksFilterStatus = null;
            }
            else {
                if (!(frame.Parent is StackLayout sl)) return;
                foreach (Frame child in sl.Children) child.BackgroundColor = Xamarin.Forms.Color.Transparent;

                frame.BackgroundColor = Xamarin.Forms.Color.Blue;
                PageModel.TasksFilterStatus = GetTaskStatusByImage((frame.Content as Image).Source);
            }
        }
        
        /*date filter logic*/
        private void DateIconTapped(object sender, EventArgs e) {
            var frame = sender as Frame;
            if (frame == null) return;

            // Deselecting the blue icon resets the date filter to All; selecting one clears the
            // other icons and applies the date mapped from the icon image.
            if (frame.BackgroundColor == Xamarin.Forms.Color.Blue) {
                frame.BackgroundColor      = Xamarin.Forms.Color.Transparent;
                PageModel.ChangeFilterTasksByDate(FilterTasksByDate.All);
            }
            else {
                if (!(frame.Parent is StackLayout sl)) return;
                foreach (Frame child in sl.Children) child.BackgroundColor = Xamarin.Forms.Color.Transparent;

                frame.BackgroundColor = Xamarin.Forms.Color.Blue;
                PageModel.ChangeFilterTasksByDate(GetTaskDateByImage((frame.Content as Image).Source));
            }
        }
        
        /*common save and delete logic*/
        private async void FiltersSaveBtnTapped(object sender, EventArgs e) {
            // The popup is disabled during the refresh so it cannot be tapped twice. The date
            // filter is persisted in Config, with null stored as All, and the staged priority is
            // applied before the refresh; the popup closes only after the refresh completes.
            popupLayout.IsEnabled = false;
            SharedGlobals.Config.FilterTasksByDateParameter =
                PageModel.TasksFilterDate == null ? FilterTasksByDate.All : (FilterTasksByDate)PageModel.TasksFilterDate;
            PageModel.ChangeFilterTasksByPriority(PageModel.TmpTasksFilterPriority);
            await PageModel.RefreshListWithProgressDialog();
            popupLayout.IsEnabled          = true;
            popupLayout.IsOpen = false;
        }

        /// <summary>
        /// Resets date to All in both Config and the page model and clears priority and status,
        /// then refreshes and closes the popup in the same way as Save.
        /// </summary>
        private async void UnfilterBtnTapped(object sender, EventArgs e) {
            popupLayout.IsEnabled                     = false;
            SharedGlobals.Config.FilterTasksByDateParameter = FilterTasksByDate.All;
            PageModel.ChangeFilterTasksByDate(FilterTasksByDate.All);
            PageModel.TasksFilterPriority = null;
            PageModel.TasksFilterStatus = null;
            await PageModel.RefreshListWithProgressDialog();
            popupLayout.IsEnabled          = true;
            popupLayout.IsOpen = false;
        }

        /// <summary>
        /// Restores the highlight of the active priority when the layout changes. With no active
        /// priority the staged value is cleared as well; otherwise only the first ellipse whose
        /// fill maps to the active priority is marked.
        /// </summary>
        private void PriorityFilterLayoutChanged(object sender, EventArgs e) {
            if (PageModel.TasksFilterPriority == null) {
                PageModel.TmpTasksFilterPriority = null;
                return;
            }

            var sl = sender as Xamarin.Forms.StackLayout;
            if (sl == null) return;
            foreach (Ellipse ellipse in sl.Children) {
                if (GetTaskPriorityByColor(ellipse.Fill) ==
                    PageModel.TasksFilterPriority) {
                    ellipse.Stroke          = Xamarin.Forms.Brush.Blue;
                    ellipse.StrokeThickness = 2;
                    break;
                }
            }
        }
        
        /// <summary>
        /// Marks the first status icon whose image maps to the active status; with no active status
        /// nothing is marked.
        /// </summary>
        private void StatusFilterLayoutChanged(object sender, EventArgs e) {
            if (PageModel.TasksFilterStatus == null) return;
            var sl = sender as Xamarin.Forms.StackLayout;
            if (sl == null) return;
            foreach (Frame frame in sl.Children) {
                if (GetTaskStatusByImage((frame.Content as Image).Source) ==
                    PageModel.TasksFilterStatus) {
                    frame.BackgroundColor = Xamarin.Forms.Color.Blue;
                    break;
                }
            }
        }
        
        /// <summary>
        /// The reference value is ClosedAndNotDoneFilterParameter in closed-and-not-done mode and
        /// the Config parameter otherwise. When it is All, TasksFilterDate becomes All and no icon
        /// is highlighted.
        /// </summary>
        private void DateFilterLayoutChanged(object sender, EventArgs e) {
            if (PageModel.IsClosedAndNotDone
                    ? PageModel.ClosedAndNotDoneFilterParameter ==
                      FilterTasksByDate.All
                    : SharedGlobals.Config.FilterTasksByDateParameter ==
                      FilterTasksByDate.All) {
                PageModel.TasksFilterDate = FilterTasksByDate.All;
                return;
            }

            var sl = sender as Xamarin.Forms.StackLayout;
            if (sl == null) return;
            foreach (Frame frame in sl.Children) {
                if (PageModel.IsClosedAndNotDone
                        ? GetTaskDateByImage((frame.Content as Image).Source) ==
                          (PageModel.ClosedAndNotDoneFilterParameter)
                        : GetTaskDateByImage((frame.Content as Image).Source) ==
                          SharedGlobals.Config.FilterTasksByDateParameter) {
                    frame.BackgroundColor = Xamarin.Forms.Color.Blue;
                    PageModel.TasksFilterDate = SharedGlobals.Config.FilterTasksByDateParameter;
                    break;
                }
            }
        }
        
        /// <summary>
        /// Rows in the meter popup are tuples whose first item is the meter number; it is used both
        /// as the entry's meter and to find the task that owns it.
        /// </summary>
        private async void MeterSelectItemTapped(object sender, ItemTappedEventArgs meterTuple) {
            var selectMeterTuple = meterTuple.ItemData as Tuple<string, bool, bool>;
            if (selectMeterTuple == null) return;
            await PageModel.OnAutoGoToMeterEntry(1, selectMeterTuple.Item1,
                                                 PageModel.GetTaskByMeterNumber(selectMeterTuple.Item1));
        }
        
        /// <summary>
        /// Created once and cached; passes the group's tasks to TasksReverse with the list disabled
        /// for the duration.
        /// </summary>
        public ICommand GroupItemsReverse
        {
            get
            {
                return _groupItemsReverse = _groupItemsReverse ??
                                            new Command<IEnumerable<Task>>(items =>
                                                                           {
                                                                               listView.IsEnabled = false;
                                                                               PageModel.TasksReverse(items, true);
                                                                               listView.IsEnabled = true;
                                                                           });
            }
        }

        private void MetersPopupToggleShowAll(object sender, EventArgs e)
        {
	        // Starts with a detached list so that, if the expected Button-in-Grid layout is not
	        // found, the assignment below still has a target and nothing on screen changes.
	        var view = new SfListView();
            try
            {
                // A null from either cast throws inside the loop and is caught and logged. The
                // last SfListView among the Grid's children is the one used.
                foreach (View child in ((sender as Button).Parent as Grid).Children)
                {
                    if (child is SfListView)
                    {
                        view = child as SfListView;
                    }
                }
            }
            catch (Exception)
            {
                Logger.GetLogger()
		.Error("TasksPageX1.xaml.cs->MetersPopupToggleShowAll The XAML structure was changed");
            }

            // The flag describes what is currently shown: when all meters are showing, the
            // filtered list is restored, and vice versa. The flag is then flipped to match.
            if (PageModel.MetersPopupShowAll)
                view.ItemsSource = PageModel.MeterSelectMetersFiltered;
            else
                view.ItemsSource = PageModel.MeterSelectAllMeters;
            PageModel.MetersPopupShowAll = !PageModel.MetersPopupShowAll;
        }
    }
}
