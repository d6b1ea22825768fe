/*
 * Builds in code a page for picking an employee, with a list, a search box and an optional header,
 * for either single or multiple selection. Each employee is a tuple in which Item1 is the id,
 * Item2 the display name used for searching, and Item3 the selected flag. In single selection a
 * tap is handled here and goes to one outcome, checked in this order: a task reassignment
 * question, writing into a form field, broadcasting the choice, or opening that employee's tasks.
 * In multi-selection taps go to the page model's command, and the header checkmark broadcasts all
 * flagged employees. The page model owns the list and calls AfterRefreshList after it refreshes,
 * so the current search text is applied again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using EldaVio.Behaviors;
using EldaVio.Globals;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Task = System.Threading.Tasks.Task;
using DatabaseTables = EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Pages
{
    internal class EmployeesPage : ContentPage
    {
        #region Attributes

        private EventToCommandBehavior _eventToCommandBehavior;
        private ListViewWithoutSeparators _list;
        
        /// <summary>
        /// When set, a tap writes the employee's id as a string into Value and the name into
        /// ValueBehind, then pops the page.
        /// </summary>
        private readonly FormFieldToSend _ffts;
        /// <summary>
        /// Only its being non-null is read: it makes a tap broadcast Message_EmployeeSelected
        /// instead of opening the tasks page.
        /// </summary>
        private readonly Tuple<Guid, string, bool, string> _selectedEmployee;

        private StackLayout _employeePageContent;

        private readonly bool _isMultiSelection;
        private readonly List<Tuple<Guid, string, bool, string>> _employees;
        private readonly DatabaseTables.Task _task;
        private readonly List<DatabaseTables.Task> _tasks;
        
        //List search stuff
        private SfTextInputLayout _searchbar;
        private Entry _searchEntry;


        //header stuff
        private readonly bool _isShowHeader;
        private StackLayout _header;
        private ButtonWithNoShadow _imgBack;
        private ButtonWithNoShadow _imgToolbar;
        private Label _lblTitle;

        /// <summary>
        /// Last search text, kept so that AfterRefreshList can apply the same filter after the page
        /// model reloads its employees.
        /// </summary>
        private string _filterString;
        
        #endregion

        #region Properties

        /// <summary>
        /// The page model lives in BindingContext; assigning an equal model does nothing, and any
        /// other value replaces the context and raises the change.
        /// </summary>
        public EmployeesPageModel PageModel
        {
            get => BindingContext as EmployeesPageModel;
            set
            {
                if (Equals(PageModel, value))
                {
                    return;
                }

                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        #endregion
        
        #region Methods

        //Popped
        private readonly bool _countTasks;
        /// <summary>
        /// Guards OnPopped so the page model's cleanup runs once even if removal is signalled more
        /// than once.
        /// </summary>
        private bool _pagePopped;
        private void OnPopped()
        {
            if (_pagePopped)
            {
                Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                
                return;
            }

            _pagePopped = true;

            //try to retain memory by clearing bindable properties
            //that take a lot of memory
            if (PageModel != null)
            {
                if (_countTasks) PageModel.StopUpdatingTasksCounts();
                PageModel.OnPopped();
            }
        }

        /// <summary>
        /// A null Parent means the page has been taken off the navigation stack, so the popped
        /// cleanup runs here as well.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();

            if (Parent == null)
            {
                //This is a backup plan in case the hardware back button or the swipe back gesture is used
                OnPopped();
            }
        }
        
        
        /// <summary>
        /// Callback handed to the page model; it does nothing until OnAppearing has built the list.
        /// Filtering is a case-insensitive substring match on the name, so "ann" keeps "Anna Berg".
        /// </summary>
        private void AfterRefreshList()
        {
            if (_list == null) return;
            
            _list.BeginRefresh();
            
            if(string.IsNullOrWhiteSpace(_filterString))
                _list.ItemsSource = PageModel.Employees;
            else
                _list.ItemsSource = PageModel.Employees.Where(x => x.Item2.ToLower().Contains(_filterString.ToLower()));            
            
            _list.EndRefresh();
        }
        
        #endregion
        
        #region Constructors

        public EmployeesPage(List<Tuple<Guid,string, bool, string>> employees, DatabaseTables.Task task = null,
            List<DatabaseTables.Task> tasks = null, bool isShowHeader = true, bool isMultiSelection = false,
            IReadOnlyCollection<Tuple<Guid, string, bool, string>> selectedEmployees = null, bool countTasks = false)
        {
            BackgroundColor = (Color) Application.Current.Resources["OcTitlebarColor"];
            Title = Strings.Employees;
            
            _task = task;
            _tasks = tasks;
            _employees = employees;
            _countTasks = countTasks;

            // Preselection applies only in multi-selection. Each preselected id must be present in
            // employees, since FindIndex returns -1 otherwise and the indexed assignment then
            // throws.
            if (selectedEmployees != null && isMultiSelection)
                foreach (var currEmployee in selectedEmployees)
                {
                    var index = _employees.FindIndex(tuple => tuple.Item1.Equals(currEmployee.Item1));
                    // Replaces the entry with a copy whose selected flag is true and whose Item4
                    // is empty.
                    _employees[index] = new Tuple<Guid, string, bool, string>(currEmployee.Item1, currEmployee.Item2, true, "");
                }

            _isShowHeader = isShowHeader;
            _isMultiSelection = isMultiSelection;
            
            // The page model is created last so it receives the list with the preselection flags
            // already set.
            PageModel = new EmployeesPageModel(Navigation, AfterRefreshList, _employees, _task, _tasks);
        }

        /// <summary>
        /// For the Forms screen: header shown, single selection, no task, and taps write into the
        /// passed field.
        /// </summary>
        public EmployeesPage(List<Tuple<Guid,string, bool, string>> employees, ref FormFieldToSend ffts, bool countTasks = false) //Overload for Forms screen
            :this(employees, null, null, true, false, null, countTasks)
        {
            _ffts = ffts;
        }

        /// <summary>
        /// The employee reference only switches taps to the broadcast path; isMultiSelection and
        /// selectedEmployees are passed through.
        /// </summary>
        public EmployeesPage(List<Tuple<Guid,string, bool, string>> employees, ref Tuple<Guid,string, bool, string> employee, bool isMultiSelection, //Overload
            IReadOnlyCollection<Tuple<Guid,string, bool, string>> selectedEmployees, bool countTasks = false)
            :this(employees, null, null, true, isMultiSelection, selectedEmployees, countTasks)
        {
            _selectedEmployee = employee;
        }
        #endregion

        #region Events

        /// <summary>
        /// Only attached in single selection. The list is disabled during the awaited work so that
        /// repeated taps do nothing, and it is enabled again on every path that follows.
        /// </summary>
        private async void EmployeeItemTapped(object sender, ItemTappedEventArgs args)
        {
            if (_list.SelectedItem != null)
            {
                PageModel.StopUpdatingTasksCounts();
                _list.IsEnabled = false;
                if ((args.Item is Tuple<Guid, string, bool, string> employee))
                {
                    // A task or task list given to the constructor takes precedence over every
                    // other tap outcome.
                    if (_task != null || _tasks != null)
                    {
                        await PageModel.ShowReassignTaskQuestion(employee);
                        _list.IsEnabled = true;
                        return;
                    }

                    if (_ffts != null) //came from Forms screen
                    {
                        _ffts.Value = employee?.Item1.ToString();
                        _ffts.ValueBehind = employee?.Item2;

                        if (PageModel != null && PageModel.CanPopPage())
                        {
                            await PageModel.NavigationPopModalAsync(Navigation);
                        }

                        _list.IsEnabled = true;
                        return;
                    }

                    if (_selectedEmployee != null)
                    {
                        // Sent with an empty string as sender; listeners receive the tapped tuple.
                        MessagingCenter.Send("", Messages.Message_EmployeeSelected, employee);
                        
                        if (PageModel != null && PageModel.CanPopPage())
                        {
                            await PageModel.NavigationPopModalAsync(Navigation);
                        }

                        _list.IsEnabled = true;
                        return;
                    }

                    //Tasks for this employee
                    await Navigation.PushModalAsyncSingle(new TasksPageX1(TasksPageModelType.TasksOthers, employee));
                }

                _list.IsEnabled = true;
            }
        }

        #endregion
        
        #region PageMethods

        /// <summary>
        /// Rebuilds the list, search box and layout on every appearance, so a new list starts with
        /// the unfiltered employees and an empty search entry.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            
            //Employees list
            _list = new ListViewWithoutSeparators
            {
                ItemsSource = PageModel.Employees,
                HasUnevenRows = true,
                ItemTemplate = _isMultiSelection ? new DataTemplate(typeof(EmployeeMultiSelectionViewCell)) : new DataTemplate(typeof(EmployeeViewCell))
            };

            //register the handler for taps only if it's not multi-selection
            if(!_isMultiSelection)
                _list.ItemTapped += EmployeeItemTapped;

            //List search bar
            _searchbar = new SfTextInputLayout
            {
                Hint = Strings.Search,
                IsVisible = true,
                ContainerType = ContainerType.Filled,
                UnfocusedStrokeWidth = 1,
                UnfocusedColor = Color.FromHex("#CCCCCC"),
                OutlineCornerRadius = 10,
                Padding = new Thickness(15, 0, 15, 0),
                InputViewPadding = new Thickness(15, 7)
            };
            //search entry
            _searchEntry = new Entry
            {
                Text = "",
                IsSpellCheckEnabled = false
            };
            _searchEntry.TextChanged += FilterEmployees;
            _searchbar.InputView = _searchEntry;

            // page content
            _employeePageContent = new StackLayout //search view, tasks list
            {
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Vertical,
                Children = {_searchbar, _list}
            };

            //header
            if (_isShowHeader)
            {
                _header = CreateHeader();

                _employeePageContent.Children.Insert(0, _header);
            }

            //Multi-Selection
            if (_isMultiSelection)
            {
                // In multi-selection, taps reach the page model's ItemTappedCommand through this
                // behavior. The binding resolves against the page model inherited as binding
                // context.
                _eventToCommandBehavior = new EventToCommandBehavior {EventName = "ItemTapped"};
                _eventToCommandBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "ItemTappedCommand");
                
                // Adds the behavior only when the list has none yet.
                if(_list.Behaviors.Count == 0)
                    _list.Behaviors.Add(_eventToCommandBehavior);
            }

            Content = _employeePageContent;

            // Task count updates run only while the page is visible; OnDisappearing and a tap both
            // stop them.
            if (_countTasks) PageModel.StartUpdatingTasksCounts();
        }

        /// <summary>
        /// Detaches the handlers added in OnAppearing, because the next appearance builds a new
        /// list and entry and adds new handlers.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (_countTasks)
                PageModel.StopUpdatingTasksCounts();
            
            _list.BeginRefresh();

            if(!_isMultiSelection)
                _list.ItemTapped -= EmployeeItemTapped;

            _searchEntry.TextChanged -= FilterEmployees;
        }

        /// <summary>
        /// Whitespace-only text restores the full list. The text is also stored so that a later
        /// reload from the page model keeps the same filter.
        /// </summary>
        public void FilterEmployees(object sender, TextChangedEventArgs e)
        {
            _list.BeginRefresh();
            _filterString = e.NewTextValue;

            if (string.IsNullOrWhiteSpace(e.NewTextValue))
                _list.ItemsSource = PageModel.Employees;
            else
                _list.ItemsSource = PageModel.Employees.Where(x => x.Item2.ToLower().Contains(e.NewTextValue.ToLower()));
            
            _list.EndRefresh();
        }

       
        
        //HEADER
        /// <summary>
        /// Creates the header
        /// </summary>
        private StackLayout CreateHeader()
        {
            // The back button is disabled before the pop so that a second tap cannot pop again
            // while the first is still running.
            _imgBack = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Image = StyleKit.Icons.Back,
                Command = new Command(async () =>
                {
                    await MyUtils.ViewsClickEffect(_imgBack);
                    _imgBack.IsEnabled = false;
                    await PageModel.NavigationPopModalAsync(Navigation);
                })
            };

            _lblTitle = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.HeaderFontSize,
                FontAttributes = FontAttributes.Bold,
                Text = Title,
                TextColor = StyleKit.Colors.PageHeaderText,
                XAlign = TextAlignment.Center,
                WidthRequest = 300
            };

            // In single selection the icon is blank and the command returns after the click
            // effect. In multi-selection it collects every employee whose Item3 is true,
            // broadcasts that list and pops the page.
            _imgToolbar = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Image = _isMultiSelection ? StyleKit.Icons.CheckmarkWhite : StyleKit.Icons.Blank,
                Command = new Command(async () =>
                {
                    await MyUtils.ViewsClickEffect(_imgToolbar);
                    if (!_isMultiSelection)
                        return;
                        
                    _imgToolbar.IsEnabled = false;
                    var selectedEmployees = new List<Tuple<Guid,string, bool, string>>();
                    foreach (var emp in PageModel.Employees)
                        if (emp.Item3)
                            selectedEmployees.Add(emp);
                        
                    MessagingCenter.Send("", Messages.Message_EmployeesSelected,
                        selectedEmployees);
                        
                    await PageModel.NavigationPopModalAsync(Navigation);
                })
            };

            // Header row with back button, centred title and toolbar button, using the same title
            // bar colour as the page background.
            return new StackLayout
            {
                Padding = new Thickness(5, 0),
                BackgroundColor = (Color) Application.Current.Resources["OcTitlebarColor"],
                Orientation = StackOrientation.Horizontal,
                Children = {_imgBack, _lblTitle, _imgToolbar}
            };
        }
        #endregion
    }
}
