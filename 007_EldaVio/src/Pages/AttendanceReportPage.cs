/*
 * Shows a monthly attendance report: a month picker with the current month and the two before it,
 * a column header, a list bound to the page model's AttendanceReport, and a footer bound to
 * TotalHours. Picking a month calls RefreshAttendanceReport, which asks AttendanceReportPageModel
 * to reload for that month and, if the result is empty, alerts about the network and pops the
 * page. For managers an extra toolbar item subscribes once to an employee-selected message. The
 * handler switches the page model's employee, shows Send only for the user's own report, and marks
 * the report for reload on the next OnAppearing. Most controls are rebuilt on each appearance, but
 * the picker is created once and filled only the first time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EldaVio.Controls;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Xamarin.Forms;

namespace EldaVio.Pages
{
    public class AttendanceReportPage : ContentPage
    {
        Grid _footer;
        StackLayout _layout;
        Grid _header;
        ListViewWithoutSeparators _list;
        Picker _picker;
        Label _clockIn;
        Label _clockOut;
        Label _employee;
        Label _totalHours;
        Label _lblTotalFooter;

        bool _isSubscribedForMessageEmployeeSelected;
        private Image _imgTitleDivider;

        bool _isOnSend;
        bool _isFirstInit;

        ToolbarItem _toolbarItemSend;

        bool _isNeedToRefresh;

        /// <summary>
        /// The page model lives in BindingContext, so bindings such as the footer's TotalHours
        /// resolve against it; the setter does nothing when given an equal value.
        /// </summary>
        public AttendanceReportPageModel PageModel
        {
            get => BindingContext as AttendanceReportPageModel;
            set
            {
                if (Equals(PageModel, value))
                    return;
                BindingContext = value;
                OnPropertyChanged();
            }
        }


        /// <summary>
        /// Maps each picker label ("MMMM yyyy") to the DateTime it stands for; it is rebuilt in
        /// OnAppearing and set to null in OnDisappearing.
        /// </summary>
        Dictionary<string, DateTime> _months;

        bool _pagePopped;
        void OnPopped()
        {
            // The flag keeps PageModel.OnPopped to at most one call per page instance, even if the
            // parent is cleared twice.
            if (_pagePopped)
            {
                EldaVio.Globals.Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }

            _pagePopped = true;
            PageModel?.OnPopped();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null Parent after a parent change is taken as the page having left the navigation
            // stack.
            if (Parent == null)
            {
                OnPopped();
            }
        }

        public AttendanceReportPage()
        {
            _isNeedToRefresh = false;
            _isFirstInit = true;
            BackgroundColor = StyleKit.Colors.WhiteGrey;
            Title = EldaVio.Globals.Strings.Attendance;
            PageModel = new AttendanceReportPageModel(Navigation);
            _isSubscribedForMessageEmployeeSelected = false;
            if (EldaVio.Shared.Globals.Config.UserType == EldaVio.Shared.Enums.UserType.Manager)
            {
                ToolbarItems.Add(new ToolbarItem(EldaVio.Globals.Strings.AttendanceReports, StyleKit.Icons.UsersWhite, async () =>
                {
                    // The flag stops repeated taps from stacking subscriptions before a selection
                    // message arrives.
                    if (!_isSubscribedForMessageEmployeeSelected)
                    {
                        _isSubscribedForMessageEmployeeSelected = true;

                        // The handler unsubscribes itself on the first message, so each
                        // subscription handles one selection. Item1 is compared with
                        // Config.EmployeeGuid, and Item2 becomes the name label's text.
                        MessagingCenter.Subscribe<string, Tuple<Guid, string, bool, string>>(this, Messages.Message_EmployeeSelected, (s, employee) =>
                        {
                            // The reload is deferred: the next OnAppearing sees this flag and
                            // refreshes the report for the selected month.
                            _isNeedToRefresh = true;
                            _isSubscribedForMessageEmployeeSelected = false;
                            MessagingCenter.Unsubscribe<string, Tuple<Guid, string, bool, string>>(this, Messages.Message_EmployeeSelected);
                            PageModel.Employee = employee;
                            if (employee.Item1.Equals(Config.EmployeeGuid))
                            {
                                // Send is shown only for the user's own report; the Contains check
                                // stops it being added twice.
                                if (!ToolbarItems.Contains(_toolbarItemSend))
                                    ToolbarItems.Add(_toolbarItemSend);
                            }
                            else
                            {
                                ToolbarItems.Remove(_toolbarItemSend);
                            }
                        });

                    }

                    await PageModel.OnAttendanceReportOthersClick();

                }));
            }

            // The item is stored as it is created so the employee handler above can remove and
            // re-add it.
            ToolbarItems.Add(_toolbarItemSend = new ToolbarItem(EldaVio.Globals.Strings.Send, StyleKit.Icons.SendWhite, async () =>
            {
                // The flag blocks a second tap while the pop is awaited; SendAttendanceRepot is
                // not awaited, so the pop starts as soon as that call returns.
                if (_isOnSend)
                    return;

                _isOnSend = true;

                PageModel.SendAttendanceRepot();
                await MyUtils.NavigationPopAsync(Navigation);
                _isOnSend = false;
            }));


            // The picker is made once here so its items and selection survive the layout rebuild
            // in each OnAppearing.
            _picker = new AdjustablePicker
            {
                Margin = new Thickness(0, 3),
                Title = EldaVio.Globals.Strings.Month,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            _employee = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = StyleKit.Colors.BlueFont,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
                IsVisible = PageModel.IsEmployeeSelected,
                Text = PageModel.Employee?.Item2,
            };
            _imgTitleDivider = new Image() { HorizontalOptions = LayoutOptions.CenterAndExpand, Source = StyleKit.Icons.Divider, IsVisible = PageModel.IsEmployeeSelected };

            // In RTL mode month names are formatted with the Hebrew culture; otherwise the current
            // culture is used.
            var cultureInfo = Config.IsRTL ? new System.Globalization.CultureInfo("he") : System.Globalization.CultureInfo.CurrentCulture;
            // If today falls in month M, the keys are M, M−1 and M−2 in that order, matching
            // picker indexes 0, 1 and 2. AddMonths clamps the day, so the 31st minus one month in
            // a 30-day month gives the 30th.
            _months = new Dictionary<string, DateTime>
            {
                { MyUtils.GetCurrentDateTime().ToString("MMMM yyyy", cultureInfo), MyUtils.GetCurrentDateTime() },
                { MyUtils.GetCurrentDateTime().AddMonths(-1).ToString("MMMM yyyy", cultureInfo), MyUtils.GetCurrentDateTime().AddMonths(-1) },
                { MyUtils.GetCurrentDateTime().AddMonths(-2).ToString("MMMM yyyy", cultureInfo), MyUtils.GetCurrentDateTime().AddMonths(-2) },
            };

            _list = new ListViewWithoutSeparators
            {
                BackgroundColor = Color.Transparent,
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(() =>
                {
                    // The cell flag is true when no employee is selected or the selected one is
                    // the current user. It is false when a manager views someone else's report.
                    return new AttendanceReportPairViewCell(!PageModel.IsEmployeeSelected || PageModel.Employee.Item1.Equals(Config.EmployeeGuid));
                }),
                ItemsSource = PageModel.AttendanceReport
            };
            _list.ItemSelected += (s, a) => _list.SelectedItem = null;

            // The handler is attached on each appearance and detached in OnDisappearing, so only
            // one subscription is active while the page is shown.
            _picker.SelectedIndexChanged += PickerSelectedIndexChanged;

            // The handler is attached first, so setting SelectedIndex to 0 here raises
            // SelectedIndexChanged and loads the current month's report on first display.
            if (_isFirstInit)
            {
                foreach (var month in _months.Keys)
                    _picker.Items.Add(month);

                _picker.SelectedIndex = 0;
                _isFirstInit = false;
            }

            _clockIn = new Label
            {
                Text = EldaVio.Globals.Strings.ClockIn,
                TextColor = StyleKit.Colors.BlueFont,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.FontSize
            };
            _clockOut = new Label
            {
                Text = EldaVio.Globals.Strings.ClockOut,
                TextColor = StyleKit.Colors.BlueFont,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.FontSize
            };
            _totalHours = new Label
            {
                Text = EldaVio.Globals.Strings.Total,
                TextColor = StyleKit.Colors.BlueFont,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.FontSize
            };

            // Columns 0 and 2 are fixed at 40 and 20; the star columns share the rest 36:33:30.
            // For example, 230 leftover units give about 83.6, 76.7 and 69.7. Column 0 stays
            // empty.
            _header = new Grid
            {
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(5, 0),
                HeightRequest = Config.Device == Device.iOS ? 75 : 60,
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition{Width = new GridLength(40, GridUnitType.Absolute)},
                    new ColumnDefinition{Width = new GridLength(36, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(20, GridUnitType.Absolute)},
                    new ColumnDefinition{Width = new GridLength(33, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(30, GridUnitType.Star)}
                }
            };
            _header.Children.Add(_totalHours, 4, 0);
            _header.Children.Add(_clockOut, 3, 0);
            _header.Children.Add(_clockIn, 1, 0);

            // Only column 4 of the footer is used, for the total.
            _footer = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                HeightRequest = 40,
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(5, 0),
                Padding = new Thickness(5, 0),
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition{Width = new GridLength(40, GridUnitType.Absolute)},
                    new ColumnDefinition{Width = new GridLength(33, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(20, GridUnitType.Absolute)},
                    new ColumnDefinition{Width = new GridLength(33, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(33, GridUnitType.Star)}
                }
            };

            _lblTotalFooter = new Label
            {
                TextColor = StyleKit.Colors.BlueFont,
                BackgroundColor = Color.Transparent,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = StyleKit.Font.FontSize,
            };
            _footer.Children.Add(_lblTotalFooter, 4, 0);

            // Totals are computed before the binding is set; the "TotalHours" path resolves
            // against the page model once the label joins the page's content tree.
            PageModel.CalcTotalHours();
            _lblTotalFooter.SetBinding(Label.TextProperty, "TotalHours");

            _layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    _employee,
                    _imgTitleDivider,
                    _picker,
                    _header,
                    _list,
                    _footer
                }
            };

            Padding = 3;
            Content = _layout;
            FlowDirection = Config.IsRTL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

            PageModel?.CalcTotalHours();

            // The flag is cleared first, and BeginInvokeOnMainThread queues the reload to run
            // after OnAppearing returns.
            if (_isNeedToRefresh)
            {
                _isNeedToRefresh = false;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await RefreshAttendanceReport();
                });
            }
        }

        async void PickerSelectedIndexChanged(object sender, EventArgs e)
        {
            await RefreshAttendanceReport();
        }

        /// <summary>
        /// Needs a selected picker index and a filled _months. An empty report after reloading is
        /// treated as a lost connection: the user is alerted and the page is popped.
        /// </summary>
        async Task RefreshAttendanceReport()
        {
            var d = _months[_picker.Items[_picker.SelectedIndex]];
            await PageModel.RefreshAttendanceReportList(d);

            if (PageModel.AttendanceReport.Any())
                return;

            MyUtils.Alert(EldaVio.Globals.Strings.ThisOperationRequiresNetworkConnection, EldaVio.Globals.Strings.Attention, EldaVio.Globals.Strings.OK);
            await MyUtils.NavigationPopAsync(Navigation);
        }

        /// <summary>
        /// Detaching the picker handler keeps selection changes from triggering reloads while the
        /// page is hidden; the dropped controls are recreated in the next OnAppearing.
        /// </summary>
        protected override void OnDisappearing()
        {
            _clockIn = null;
            _clockOut = null;
            _header = null;
            _picker.SelectedIndexChanged -= PickerSelectedIndexChanged;
            _months = null;
            _employee = null;
            _imgTitleDivider = null;
            base.OnDisappearing();
        }
    }
}
