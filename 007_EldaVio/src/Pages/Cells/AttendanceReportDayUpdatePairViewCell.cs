/*
 * Displays and edits one start–end time pair of an attendance day as a list row. The two time
 * pickers are created once and bound to Start and End, with their visibility also taken from those
 * values through a converter. On every binding context change the row's grid is rebuilt. A missing
 * or server-read-only pair shows only the disabled pickers around a dash. An editable pair also
 * gets, on each side, a trash button that clears the time and a grey cover button that fills in
 * the current time. When a picker loses focus, its time is checked against the other end and the
 * current moment; an invalid time raises an alert and is cleared.
 */
using System;
using EldaVio.Converters;
using EldaVio.DataModels;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    class AttendanceReportDayUpdatePairViewCell : ViewCell
    {
        #region fields

        TimePicker _start;
        TimePicker _end;
        ImageButton _startEraser;
        ImageButton _endEraser;
        ImageButton _startNullCover;
        ImageButton _endNullCover;

        Grid grid;

        AttendanceReportStartEndPair _bindingContextPair;
        /// <summary>
        /// Assigning an equal value does nothing, so the property-changed notification is raised
        /// only on a real change.
        /// </summary>
        public AttendanceReportStartEndPair _bc
        {
            get => _bindingContextPair;
            set
            {
                if (Equals(_bindingContextPair, value))
                    return;
                _bindingContextPair = value;
                OnPropertyChanged();
            }
        }

        #endregion

        public AttendanceReportDayUpdatePairViewCell()
        {
            grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width=new GridLength(0.5, GridUnitType.Star)},
                    new ColumnDefinition(),
                    new ColumnDefinition {Width= new GridLength(0.5, GridUnitType.Star)},
                    new ColumnDefinition(),
                    new ColumnDefinition {Width= new GridLength(0.5, GridUnitType.Star)}
                }
            };

            _start = new TimePicker
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.FontSize,
                Format = "HH:mm",
                IsEnabled = false,
            };
            _start.SetBinding(TimePicker.TimeProperty, nameof(AttendanceReportStartEndPair.Start), mode: BindingMode.TwoWay);
            // Visibility follows the Start value through Null2Bool, so the picker's appearance
            // changes as Start is set or cleared.
            _start.SetBinding(TimePicker.IsVisibleProperty, nameof(AttendanceReportStartEndPair.Start), converter: new Null2Bool());

            _end = new TimePicker
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = StyleKit.Font.FontSize,
                Format = "HH:mm",
                IsEnabled = false
            };
            _end.SetBinding(TimePicker.TimeProperty, nameof(AttendanceReportStartEndPair.End));
            _end.SetBinding(TimePicker.IsVisibleProperty, nameof(AttendanceReportStartEndPair.End), converter: new Null2Bool());

            var f = new Frame
            {
                Padding = new Thickness(3, 0, 3, 0),
                BackgroundColor = StyleKit.Colors.White,
                HasShadow = false,
                Content = grid
            };

            // The height is fixed at 45, and the flow direction follows Config.IsRTL, which
            // mirrors the column order in right-to-left layouts.
            View = new Frame
            {
                Padding = new Thickness(0, 0, 0, 2),
                HasShadow = false,
                BackgroundColor = Color.Transparent,
                HeightRequest = 45,
                Content = f,
                FlowDirection = Shared.Globals.Config.IsRTL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight
            };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            _bc = BindingContext as AttendanceReportStartEndPair;

            // Cells are reused, so the controls added for the previous context are removed and
            // both pickers are disabled before the new context is inspected.
            grid.Children.Clear();
            _start.IsEnabled = false;
            _end.IsEnabled = false;

            // A null context or IsReadOnlyFromServer skips this block, leaving the pickers
            // disabled and without buttons.
            if (_bc != null && !_bc.IsReadOnlyFromServer)
            {
                _start.IsEnabled = true;

                // The cover sits in column 1, the same cell as _start, and is added before it, so
                // the picker added later is drawn on top of it.
                _startNullCover = new ImageButton
                {
                    BackgroundColor = StyleKit.Colors.WhiteGrey,
                    Margin = new Thickness(0, 4)
                };
                _startNullCover.Clicked += (s, e) =>
                {
                    // The current time is used, capped at End: at 14:30 with End at 12:00, Start
                    // becomes 12:00; with no End, it becomes 14:30.
                    DateTime now = DateTime.Now;
                    TimeSpan? time = now.TimeOfDay;

                    if (_bc.End is TimeSpan && _bc.End < time)
                    {
                        time = _bc.End;
                    }

                    _bc.Start = time;
                };

                _startEraser = new ImageButton
                {
                    Source = StyleKit.Icons.TrashCan,
                    BackgroundColor = Color.Transparent,
                    Margin = new Thickness(0, 8)
                };
                _startEraser.Clicked += (s, e) =>
                {
                    _bc.Start = null;
                };

                // Removing before adding keeps reused pickers from collecting duplicate handlers
                // across context changes.
                _start.Unfocused -= OnStartUnfocused;
                _start.Unfocused += OnStartUnfocused;

                _end.IsEnabled = true;

                _endNullCover = new ImageButton
                {
                    BackgroundColor = StyleKit.Colors.WhiteGrey,
                    Margin = new Thickness(0, 4)
                };

                _endNullCover.Clicked += (s, e) =>
                {
                    DateTime now = DateTime.Now;
                    TimeSpan? time = now.TimeOfDay;

                    // The mirror of the start rule: the current time is raised to Start, so at
                    // 14:30 with Start at 16:00, End becomes 16:00.
                    if (_bc.Start is TimeSpan && _bc.Start > time)
                    {
                        time = _bc.Start;
                    }

                    _bc.End = time;
                };

                _endEraser = new ImageButton
                {
                    Source = StyleKit.Icons.TrashCan,
                    BackgroundColor = Color.Transparent,
                    Margin = new Thickness(0, 8)
                };
                _endEraser.Clicked += (s, e) =>
                {
                    _bc.End = null;
                };


                _end.Unfocused -= OnEndUnfocused;
                _end.Unfocused += OnEndUnfocused;

                grid.Children.Add(_startEraser, 0, 0);
                grid.Children.Add(_startNullCover, 1, 0);
                grid.Children.Add(_endNullCover, 3, 0);
                grid.Children.Add(_endEraser, 4, 0);
            }

            // The pickers and the dash are added for every context, editable or not, and are added
            // after the covers so they are drawn above them.
            grid.Children.Add(_start, 1, 0);
            grid.Children.Add(new Label { Text = " - ", HorizontalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.Center, VerticalTextAlignment = TextAlignment.Center }, 2, 0);
            grid.Children.Add(_end, 3, 0);
        }

        private void OnStartUnfocused(object s, FocusEventArgs e)
        {
            // Because && binds tighter than ||, this reads as (End set and start after end) or
            // (Date plus start lies in the future); for example, a 09:00 start on today's date at
            // 08:00 is rejected. The comparison uses the pickers' Time values.
            if (_bc.End is TimeSpan && _start.Time > _end.Time || _bc.Date.Add(_start.Time) > DateTime.Now)
            {
                MyUtils.Alert(Globals.Strings.InvalidStartTime, Globals.Strings.Attention, Globals.Strings.OK);

                _bc.Start = null;
            }
        }

        private void OnEndUnfocused(object s, FocusEventArgs e)
        {
            // This applies the same two checks to the end time: it must not be before Start, and
            // Date plus the end time must not lie in the future.
            if (_bc.Start is TimeSpan && _end.Time < _start.Time || _bc.Date.Add(_end.Time) > DateTime.Now)
            {
                MyUtils.Alert(Globals.Strings.InvalidEndTime, Globals.Strings.Attention, Globals.Strings.OK);

                _bc.End = null;
            }
        }
    }
}
