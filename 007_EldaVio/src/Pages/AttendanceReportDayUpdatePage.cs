/*
 * Builds an edit screen for the AttendanceReportDay held in BindingContext: a bold date title, a
 * clock-in/clock-out header, and a list of that day's start/end pairs drawn by
 * AttendanceReportDayUpdatePairViewCell. The toolbar add button appends an empty pair to the same
 * Pairs collection the list shows. The whole layout is rebuilt on every OnAppearing, so
 * BindingContext must already hold an AttendanceReportDay before the page appears. When the page
 * disappears, UpdateForMonthReport is called on that same day object.
 */
using System;
using System.Globalization;
using System.Threading;
using EldaVio.DataModels;
using EldaVio.Pages.Cells;
using EldaVio.Pages.Views;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages
{
    public class AttendanceReportDayUpdatePage : ContentPage
    {
        /// <summary>
        /// These control fields are recreated on each OnAppearing rather than once in the
        /// constructor.
        /// </summary>
        StackLayout _layout;
        Grid _header;
        ListViewWithoutSeparators _list;
        Label _clockIn;
        Label _clockOut;
        Label _title;
        AttendanceReportDay _ard;
        public AttendanceReportDayUpdatePage()
        {
            BackgroundColor = StyleKit.Colors.WhiteGrey;
            ToolbarItems.Clear();
            Title = EldaVio.Globals.Strings.Attendance.ToUpper();
            // The action reads BindingContext when tapped, so the pair goes to whichever day is
            // bound at that moment; Start and End begin as null and Date is copied from the day's
            // Day.
            ToolbarItems.Add(new ToolbarItem("", StyleKit.Icons.Add_White, () =>
            {
                (BindingContext as AttendanceReportDay).Pairs.Add(new AttendanceReportStartEndPair() { Start = null, End = null, Date = (BindingContext as AttendanceReportDay).Day });
          }));
        }

        protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var ard = (BindingContext as AttendanceReportDay);
            // ItemsSource is the day's own Pairs collection, the same object the toolbar button
            // adds to.
            _list = new ListViewWithoutSeparators
            {
                BackgroundColor = Color.Transparent,
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(typeof(AttendanceReportDayUpdatePairViewCell)),
                ItemsSource = ard.Pairs
            };
            // Clearing the selection at once keeps rows from staying highlighted and lets a tap on
            // the same row raise ItemSelected again.
            _list.ItemSelected += (s, a) => { _list.SelectedItem = null; };

            // In RTL mode the thread culture becomes Hebrew before the title is built, so
            // ToLongDateString below formats the date in that culture; nothing here restores the
            // previous culture.
            if (Config.IsRTL) Thread.CurrentThread.CurrentCulture = new CultureInfo("he");

            _title = new Label { Text = ard.Day.Date.ToLongDateString(), HorizontalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.Bold, FontSize = StyleKit.Font.HeaderFontSize };
            _clockIn = new Label { Text = EldaVio.Globals.Strings.ClockIn, TextColor = StyleKit.Colors.BlueFont, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = StyleKit.Font.FontSize };
            _clockOut = new Label { Text = EldaVio.Globals.Strings.ClockOut, TextColor = StyleKit.Colors.BlueFont, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = StyleKit.Font.FontSize };

            // The three 0.5-star columns split the leftover width equally, while the two Auto
            // columns size to the clock-in and clock-out labels; the dash sits in the middle star
            // column.
            _header = new Grid
            {
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(5, 0),
                HeightRequest = 60,
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition{ Width=new GridLength(0.5,GridUnitType.Star) },
                    new ColumnDefinition{ Width=GridLength.Auto },
                    new ColumnDefinition{ Width=new GridLength(0.5,GridUnitType.Star) },
                    new ColumnDefinition{ Width=GridLength.Auto },
                    new ColumnDefinition{ Width=new GridLength(0.5,GridUnitType.Star) },
                }
            };

            _header.Children.Add(_clockIn, 1, 0);
            _header.Children.Add(new Label { Text = " - ", HorizontalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.Center, VerticalTextAlignment = TextAlignment.Center }, 2, 0);
            _header.Children.Add(_clockOut, 3, 0);

            _layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    _title,
                    _header,
                    _list,
                }
            };

            Padding = 3;
            Content = _layout;
            // Right-to-left flow mirrors the grid, so clock-in appears on the right in RTL mode.
            FlowDirection = Config.IsRTL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as AttendanceReportDay).UpdateForMonthReport();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var ard = BindingContext as AttendanceReportDay;
        }
    }
}
