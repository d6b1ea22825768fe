/*
 * Xamarin.Forms list cells built entirely in code, each creating its labels, binding them to
 * property paths on the row's binding context and wrapping them in a white Frame inside a
 * transparent outer Frame. When a new item is bound, OnBindingContextChanged reacts to it: the
 * attendance cell recolours, enables or dims its day badge, while the other cells set the row
 * Height from measured label text. Layout direction or text alignment follows Config.IsRTL in each
 * cell. Tapping an attendance day can mark it dirty and open its update page, but only with both
 * the historic-entry permission and the enableReport flag.
 */
using System;
using EldaVio.Shared.Globals;
using EldaVio.Shared.ViewModels;
using Xamarin.Forms;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Helpers;
using EldaVio.Shared.Enums;
using EldaVio.Services;

namespace EldaVio.Pages.Cells
{
    /// <summary>
    /// One attendance row: a rounded day-number badge, start and end times joined by a dash, and
    /// the total hours, all bound to an AttendanceReportDay.
    /// </summary>
    public class AttendanceReportPairViewCell : ViewCell
    {
        /// <summary>
        /// Both the day-number label and the tap target; its colour, opacity and enabled state are
        /// reset on every rebind.
        /// </summary>
        readonly Label _starts, _ends, _day, _separator, _totalHours;
        readonly Frame _dayFrame;
        /// <summary>
        /// Backing store for _bc; holds the same object as BindingContext once
        /// OnBindingContextChanged has run.
        /// </summary>
        AttendanceReportDay _reportDay;
        public AttendanceReportDay _bc
        {
            get
            {
                return _reportDay;
            }
            set
            {
                // Assigning the same day again is a no-op, so OnPropertyChanged fires only on a
                // real change of item.
                if (Equals(_reportDay, value)) return;

                _reportDay = value;
                OnPropertyChanged("_bc");
            }
        }
        /// <summary>
        /// enableReport only decides whether the tap handler acts; the permission check below
        /// decides whether a handler is attached at all.
        /// </summary>
        public AttendanceReportPairViewCell(bool enableReport)
        {
            _starts = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = StyleKit.Font.FontSize
            };
            _ends = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = StyleKit.Font.FontSize
            };
            _totalHours = new Label
            {
                BackgroundColor = Color.Transparent,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = StyleKit.Font.FontSize
            };
            _day = new Label()
            {
                Margin = 0,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = StyleKit.Font.HeaderFontSize,
                FontAttributes = FontAttributes.Bold,
                TextColor = StyleKit.Colors.White,
                BackgroundColor = StyleKit.Colors.BlueFont,
                HeightRequest = 40,
                WidthRequest = 40
            };
            // The Frame's 10-unit corner radius rounds the badge; zero padding and margin keep it
            // at the 40x40 size the label requests.
            _dayFrame = new Frame
            {
                HasShadow = false,
                CornerRadius = 10f,
                Padding = 0,
                Margin = 0,
                Content = _day
            };
            TapGestureRecognizer tgr = new TapGestureRecognizer();
            tgr.Tapped += async (s, e) =>
            {
                // With enableReport false the handler is attached but does nothing, so a tap
                // leaves colour and data untouched.
                if (enableReport) {
                    // The flag is set before the colour test, so the ternary on the next line
                    // always picks the IsDirty colour, which OnBindingContextChanged will also
                    // apply when this item is bound again.
                    _bc.IsDirty = true;
                    (s as Label).BackgroundColor = (_bc.IsDirty) ? StyleKit.AttendanceDayColors.IsDirty : StyleKit.Colors.BlueFont;
                    // The sender is _day, whose BindingContext is inherited from the cell, so this
                    // is the same AttendanceReportDay held in _bc.
                    await ((s as BindableObject).BindingContext as AttendanceReportDay).ShowAttendanceReportDayUpdatePageAsync();
                }
            };
            // Without AddHistoricAttendanceEntries the badge gets no gesture recognizer and
            // ignores taps even when enableReport is true.
            if (Config.CheckPermissions3(Permissions3.AddHistoricAttendanceEntries))
                _day.GestureRecognizers.Add(tgr);

            _separator = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = StyleKit.Font.FontSize,
                Text = "-"
            };

            //Grid
            Grid grid = new Grid { Padding = 5, BackgroundColor = StyleKit.Colors.White };
            // The Auto unit sizes the single row to its tallest child.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Auto) });
            // Two fixed columns (40 for the badge, 20 for the dash) and three equal star columns;
            // each star column gets a third of the width left over after the fixed 60 units and
            // padding.
            grid.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = new GridLength(40, GridUnitType.Absolute) },
                new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(20, GridUnitType.Absolute) },
                new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) }
            };
            grid.Children.Add(_dayFrame, 0, 0);
            grid.Children.Add(_starts, 1, 0);
            grid.Children.Add(_separator, 2, 0);
            grid.Children.Add(_ends, 3, 0);
            grid.Children.Add(_totalHours, 4, 0);

            // Paths resolve against the cell's BindingContext, expected to be an
            // AttendanceReportDay.
            _starts.SetBinding(Label.TextProperty, "Starts");
            _ends.SetBinding(Label.TextProperty, "Ends");
            _day.SetBinding(Label.TextProperty, "DayNum");
            _totalHours.SetBinding(Label.TextProperty, "TotalHours");

            var Cell = new Frame
            {
                Padding = new Thickness(5, 0, 5, 0),
                HasShadow = false,
                BackgroundColor = StyleKit.Colors.White,
                Content = grid
            };

            // The transparent outer Frame's 2-unit bottom padding leaves a gap below each row, and
            // its FlowDirection mirrors the whole grid for right-to-left layouts.
            View = new Frame
            {
                HasShadow = false,
                Padding = new Thickness(0, 0, 0, 2),
                BackgroundColor = Color.Transparent,
                Content = Cell,
                FlowDirection = Config.IsRTL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight
            };

        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A context of any other type makes _bc null, which skips all badge styling and leaves
            // whatever the previous item set.
            _bc = this.BindingContext as AttendanceReportDay;
            if (_bc != null)
            {
                _day.BackgroundColor = (_bc.IsDirty) ? StyleKit.AttendanceDayColors.IsDirty : StyleKit.Colors.BlueFont;
                // Day is compared with today's date at midnight, so today and earlier days are
                // tappable; for example, tomorrow's badge is disabled and drawn at 0.3 opacity.
                _day.IsEnabled = (_bc.Day <= DateTime.Now.Date);
                _day.Opacity = _bc.Day > DateTime.Now.Date ? 0.3 : 1;
            }
        }
    }
    #region Settings
    /// <summary>
    /// Saved-form row showing a name in the accent colour and up to two more text lines, with the
    /// row height derived from the measured text.
    /// </summary>
    public class SavedFormViewCell : ViewCell
    {
        readonly Label _label1, _label2, _label3;

        public SavedFormViewCell()
        {
            _label1 = new Label
            {
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = StyleKit.Colors.BlueFont,
                FontSize = StyleKit.Font.FontSize
            };
            _label2 = new Label
            {
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = StyleKit.Font.FontSize
            };
            // Hidden at first; OnBindingContextChanged shows it once a non-empty third line is
            // bound.
            _label3 = new Label
            {
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = StyleKit.Font.FontSize,
                IsVisible = false
            };
            _label1.SetBinding(Label.TextProperty, "Name");
            _label2.SetBinding(Label.TextProperty, "DisplayRow2");
            _label3.SetBinding(Label.TextProperty, "DisplayRow3");

            var _stackLayout = new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = {
                        _label1,
                        _label2,
                        _label3
                    }
            };

            // For right-to-left, each label fills the row width and aligns its text to the end
            // edge, instead of flipping FlowDirection as the other cells do.
            if (Config.IsRTL)
            {
                _label1.HorizontalTextAlignment = TextAlignment.End;
                _label1.HorizontalOptions = LayoutOptions.FillAndExpand;
                _label2.HorizontalTextAlignment = TextAlignment.End;
                _label2.HorizontalOptions = LayoutOptions.FillAndExpand;
                _label3.HorizontalTextAlignment = TextAlignment.End;
                _label3.HorizontalOptions = LayoutOptions.FillAndExpand;
            }
            var _frame = new Frame
            {
                Padding = new Thickness(5, 0),
                HasShadow = false,
                BackgroundColor = StyleKit.Colors.White,
                Content = _stackLayout
            };

            View = new Frame
            {
                HasShadow = false,
                Padding = new Thickness(0, 0, 0, 2),
                BackgroundColor = Color.Transparent,
                Content = _frame
            };

        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Labels already carry the new bound text here because base.OnBindingContextChanged
            // ran first; measurement uses the full screen width, not the narrower width inside the
            // frame padding.
            Height = 10 + (int)TextMeter.MeasureTextSize(_label1.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
            Height += (int)TextMeter.MeasureTextSize(_label2.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;

            // An empty or null third line adds no height and keeps the label as it is.
            if (!string.IsNullOrEmpty(_label3.Text))
            {
                Height += (int)TextMeter.MeasureTextSize(_label3.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
                _label3.IsVisible = true;
            }
        }
    }
    #endregion

    #region Location Tracking
    /// <summary>
    /// Row with a bound name label, a second bound label beside it and a thin grey divider, with
    /// the height computed from the first label only.
    /// </summary>
    public class EmployeeViewCell : ViewCell
    {
        readonly Label _label;
        readonly Label _countLabel;
        readonly StackLayout _stackLayout, _lineStackLayout;
        public EmployeeViewCell()
        {
            _label = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                FontSize = StyleKit.Font.FontSize,
                Padding = new Thickness(20, 5)
            };
            // Bound to properties named Item2 and Item4 on the context, so the context must expose
            // members with those exact names.
            _label.SetBinding(Label.TextProperty, "Item2");

            _countLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                FontSize = StyleKit.Font.FontSize
              
            };
            _countLabel.SetBinding(Label.TextProperty, "Item4");

            // Horizontal stack puts the count label next to the padded name label on one line.
            _lineStackLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
           
            _lineStackLayout.Children.Add(_label);
            _lineStackLayout.Children.Add(_countLabel);

            // FlowDirection here flips the name and count order for right-to-left layouts; the
            // divider is a fixed 350-unit-wide, 1-unit-high grey box centred under the line.
            _stackLayout = new StackLayout()
            {
                FlowDirection = Config.IsRTL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight,
                Children = { 
                    _lineStackLayout,
                    new BoxView
                    {
                        Margin = new Thickness(0, 0, 0, 0),
                        WidthRequest = 350,
                        HeightRequest = 1,
                        Color = Color.FromHex("#DDDDDD"),
                        HorizontalOptions = LayoutOptions.Center,
                    }
                }
            };

            // Frame
            var _frame = new Frame
            {
                Padding = new Thickness(5, 0),
                HasShadow = false,
                BackgroundColor = StyleKit.Colors.White,
                Content = _stackLayout
            };

            View = new Frame
            {
                HasShadow = false,
                Padding = new Thickness(0, 0, 0, 2),
                BackgroundColor = Color.Transparent,
                Content = _frame
            };

        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Base of 15 plus the name's measured height; the count label and divider are not
            // measured, so a taller count text would not grow the row.
            Height = 15 + (int)TextMeter.MeasureTextSize(_label.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
        }
    }

    #endregion

    /// <summary>
    /// Catalog item row with the name and, in the accent colour, the catalog number stacked below
    /// it, with height taken from the measured text.
    /// </summary>
    public class CatalogItemsViewCell : ViewCell
    {
        readonly Label _labelName, _labelCatalogNumber;
        readonly StackLayout _rowsLayout;
        public CatalogItemsViewCell()
        {
            _labelName = new Label
            {
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = StyleKit.Font.FontSize
            };
            _labelCatalogNumber = new Label
            {
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = StyleKit.Colors.BlueFont,
                FontSize = StyleKit.Font.FontSize
            };
            if (Config.IsRTL)
            {
                // XAlign sets the same horizontal text alignment the other cells set through
                // HorizontalTextAlignment; EndAndExpand pushes each label to the end edge.
                _labelName.XAlign = TextAlignment.End;
                _labelCatalogNumber.XAlign = TextAlignment.End;
                _labelName.HorizontalOptions = LayoutOptions.EndAndExpand;
                _labelCatalogNumber.HorizontalOptions = LayoutOptions.EndAndExpand;
            }

            _labelName.SetBinding(Label.TextProperty, "Name");
            _labelCatalogNumber.SetBinding(Label.TextProperty, "CatalogNumber");

            _rowsLayout = new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = {
                        _labelName,
                        _labelCatalogNumber,
                    }
            };

            var _frame = new Frame
            {
                Padding = new Thickness(5, 0),
                HasShadow = false,
                BackgroundColor = StyleKit.Colors.White,
                Content = _rowsLayout
            };

            View = new Frame
            {
                HasShadow = false,
                Padding = new Thickness(0, 0, 0, 2),
                BackgroundColor = Color.Transparent,
                Content = _frame
            };

        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Starts from a 10-unit base plus the name's measured height, truncated to int.
            Height = 10 + (int)TextMeter.MeasureTextSize(_labelName.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;

            // A missing catalog number adds nothing to the height; a present one adds its measured
            // height, truncated to int.
            if (!string.IsNullOrEmpty(_labelCatalogNumber.Text))
            {
                Height += (int)TextMeter.MeasureTextSize(_labelCatalogNumber.Text, Config.ScreenSize.Width, StyleKit.Font.FontSize).Height;
                _labelCatalogNumber.IsVisible = true;
            }
        }
    }
}
