/*
 * Builds a list cell for a device that shows a main icon with an odometer reading beneath it,
 * three text rows and a strip of seven status icons. In right-to-left mode the icon column is
 * placed after the text rows and every text element is aligned to the end. Data bindings are
 * attached in OnAppearing and removed in OnDisappearing, so the views follow the binding context
 * only while the cell is shown. When the binding context changes, the cell height is set from the
 * measured height of the three text rows.
 */
using EldaVio.Pages.Models;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class ActiveDeviceViewCell : ViewCell
    {
        /// <summary>
        /// The three stacked text rows. Only _label1 gets the blue font colour, and their measured
        /// heights set the cell height.
        /// </summary>
        private readonly Label _label1, _label2, _label3;
        private readonly Image _icon;
        /// <summary>
        /// Seven status icons placed side by side with no spacing under the text rows. Each one is
        /// bound to its own image source in OnAppearing.
        /// </summary>
        private readonly Image _additionalIcon1, _additionalIcon2, _additionalIcon3, _additionalIcon4, _additionalIcon5, _additionalIcon6, _additionalIcon7;
        private readonly Label _odometer;
        /// <summary>
        /// Kept as a field, unlike the other layouts, because its current width is read when the
        /// cell height is measured.
        /// </summary>
        private readonly StackLayout _rowsLayout;

        public ActiveDeviceViewCell()
        {
            _label1 = new Label() { YAlign = TextAlignment.Center, FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.BlueFont };
            _label2 = new Label() { YAlign = TextAlignment.Center, FontSize = StyleKit.Font.FontSize };
            _label3 = new Label() { YAlign = TextAlignment.Center, FontSize = StyleKit.Font.FontSize };
            _odometer = new Label() { YAlign = TextAlignment.Center, HorizontalTextAlignment = TextAlignment.Center, FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.Green };
            _icon = new Image() { VerticalOptions = LayoutOptions.Center, Margin = 5 };

            _additionalIcon1 = new Image();
            _additionalIcon2 = new Image();
            _additionalIcon3 = new Image();
            _additionalIcon4 = new Image();
            _additionalIcon5 = new Image();
            _additionalIcon6 = new Image();
            _additionalIcon7 = new Image();

            var iconLayout = new StackLayout { Spacing = 0, Orientation = StackOrientation.Horizontal,
                Children = { _additionalIcon1, _additionalIcon2, _additionalIcon3, _additionalIcon4, _additionalIcon5, _additionalIcon6, _additionalIcon7 }
            };

            _rowsLayout = new StackLayout { Spacing = 0, Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.CenterAndExpand,
                Children = { _label1, _label2, _label3, iconLayout }
            };

           // Icon column with the odometer text centred directly below the main icon.
           var iconTextLayout = new StackLayout { Spacing = 0, Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.CenterAndExpand,
                Children = { _icon, _odometer }
            };

            var mainLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            // Right-to-left mode reverses the child order so the icon column lands at the right
            // edge. The text rows and the icon strip use EndAndExpand so they sit next to that
            // column and not against the far side.
            if (Config.IsRTL)
            {
                _label1.XAlign = TextAlignment.End;
                _label2.XAlign = TextAlignment.End;
                _label3.XAlign = TextAlignment.End;
                _label1.HorizontalOptions = LayoutOptions.EndAndExpand;
                _label2.HorizontalOptions = LayoutOptions.EndAndExpand;
                _label3.HorizontalOptions = LayoutOptions.EndAndExpand;
                iconTextLayout.HorizontalOptions = LayoutOptions.End;
                _rowsLayout.HorizontalOptions = LayoutOptions.EndAndExpand;
                iconLayout.HorizontalOptions = LayoutOptions.EndAndExpand;

                mainLayout.Children.Add(_rowsLayout);
                mainLayout.Children.Add(iconTextLayout);
            }
            else
            {
                mainLayout.Children.Add(iconTextLayout);
                mainLayout.Children.Add(_rowsLayout);
            }

            // White inner frame with 5 units of padding on the left and right that holds the whole
            // row.
            var innerFrame = new Frame()
            {
                Padding = new Thickness(5,0,5,0),
                HasShadow = false,
                BackgroundColor = StyleKit.Colors.White,
                Content = mainLayout
            };

            // Transparent outer frame with 2 units of bottom padding, which leaves a gap below
            // each cell where the list background shows through.
            View = new Frame()
            {
                Padding = new Thickness(0, 0, 0, 2),
                HasShadow = false,
                BackgroundColor = Color.Transparent,
                Content = innerFrame,
            };
        }

        /// <summary>
        /// The binding paths resolve against the cell's BindingContext, so the labels and icons
        /// show nothing until the cell appears. The base call runs first.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            _label1.SetBinding(Label.TextProperty, "DisplayRow1");
            _label2.SetBinding(Label.TextProperty, "DisplayRow2");
            _label3.SetBinding(Label.TextProperty, "DisplayRow3");
            _odometer.SetBinding(Label.TextProperty, "OdometerDisplay");
            _icon.SetBinding(Image.SourceProperty, "IconImageSource");
            _additionalIcon1.SetBinding(Image.SourceProperty, "LastPositionAccuracyImageSource");
            _additionalIcon2.SetBinding(Image.SourceProperty, "EnabledModulesImageSource");
            _additionalIcon3.SetBinding(Image.SourceProperty, "BatteryLevelImageSource");
            _additionalIcon4.SetBinding(Image.SourceProperty, "CommunicationImageSource");
            _additionalIcon5.SetBinding(Image.SourceProperty, "IgnitionImageSource");
            _additionalIcon6.SetBinding(Image.SourceProperty, "CarBatConnWarnImageSource");
            _additionalIcon7.SetBinding(Image.SourceProperty, "NoGpsWarnImageSource");
        }

        /// <summary>
        /// Detaches the same twelve bindings set in OnAppearing (four labels, the main icon and
        /// seven status icons). The base call runs last, mirroring the order in OnAppearing.
        /// </summary>
        protected override void OnDisappearing()
        {
            _label1.RemoveBinding(Label.TextProperty);
            _label2.RemoveBinding(Label.TextProperty);
            _label3.RemoveBinding(Label.TextProperty);
            _odometer.RemoveBinding(Label.TextProperty);
            _icon.RemoveBinding(Image.SourceProperty);
            _additionalIcon1.RemoveBinding(Image.SourceProperty);
            _additionalIcon2.RemoveBinding(Image.SourceProperty);
            _additionalIcon3.RemoveBinding(Image.SourceProperty);
            _additionalIcon4.RemoveBinding(Image.SourceProperty);
            _additionalIcon5.RemoveBinding(Image.SourceProperty);
            _additionalIcon6.RemoveBinding(Image.SourceProperty);
            _additionalIcon7.RemoveBinding(Image.SourceProperty);

            base.OnDisappearing();
        }

        /// <summary>
        /// The height is the sum of the three labels' text heights, measured at the rows layout's
        /// current width and the shared font size. For example, rows measuring 18, 18 and 36 give a
        /// height of 72. The icon strip and the odometer are not counted.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            base.Height = TextMeter.MeasureTextSize(_label1.Text, _rowsLayout.Width, StyleKit.Font.FontSize).Height;
            base.Height += TextMeter.MeasureTextSize(_label2.Text, _rowsLayout.Width, StyleKit.Font.FontSize).Height;
            base.Height += TextMeter.MeasureTextSize(_label3.Text, _rowsLayout.Width, StyleKit.Font.FontSize).Height;
        }
    }
}
