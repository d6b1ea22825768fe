/*
 * Builds a list row that shows a bound pair as two word-wrapped labels followed by a fixed icon,
 * laid out in a single three-column grid row. The label texts bind to the "Item1" and "Item2"
 * properties of the binding context, so the context must expose properties with those names.
 * Column widths are taken from the screen width minus padding, split 40/52/8, and the grid's star
 * weights use the same proportions. The grid sits in a white frame inside a transparent frame, and
 * that outer frame's bottom padding leaves a visible gap between rows.
 */
using EldaVio.Shared.Converters;
using EldaVio.Shared.Globals;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    class AddressViewCell : ViewCell
    {
        #region fields

        /// <summary>
        /// This is taken off the screen width before it is split; for a 360-wide screen, 348
        /// remains, giving 139, 180 and 27 after the int casts truncate, so the parts can sum
        /// slightly below the total.
        /// </summary>
        const int _totalPadding = 12;

        readonly int _labelWidth;
        readonly int _valueWidth;
        readonly int _imgWidth;

        readonly Label _label1;
        readonly Label _label2;
        readonly Image _wazeImg;

        #endregion

        public AddressViewCell()
        {
            _labelWidth = (int)((Config.ScreenSize.Width - _totalPadding) * 0.4);
            _valueWidth = (int)((Config.ScreenSize.Width - _totalPadding) * 0.52);
            _imgWidth = (int)((Config.ScreenSize.Width - _totalPadding) * 0.08);

            _label1 = new Label()
            {
                WidthRequest = _labelWidth,
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,

                FontSize = StyleKit.Font.FontSize,
                TextColor = StyleKit.Colors.PageHeaderText,
                FontFamily = "Poppins-SemiBold",
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                Margin = 3
            };

            _label2 = new Label()
            {
                WidthRequest = _valueWidth,
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,

                FontSize = StyleKit.Font.FontSize,
                TextColor = StyleKit.Colors.OcInfoTextPaleBlack,
                HorizontalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.Start,
                Margin = 3
            };

            _wazeImg = new Image
            {
                WidthRequest = _imgWidth,
                Source = StyleKit.Icons.Waze
            };

            var grid = new Grid()
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition
                    {
                        // Star weights are relative, and 0.4, 0.52 and 0.08 add up to 1, so the
                        // columns keep the same ratio as the width requests above.
                        Width = new GridLength(0.4, GridUnitType.Star)
                    },
                    new ColumnDefinition
                    {
                        Width = new GridLength(0.52, GridUnitType.Star)
                    },
                    new ColumnDefinition
                    {
                        Width = new GridLength(0.08, GridUnitType.Star)
                    }
                },
                RowDefinitions =
                {
                    new RowDefinition
                    {
                        // With one star row, the row takes the full height the cell gives it.
                        Height = new GridLength(0.99, GridUnitType.Star)
                    }
                }
            };

            grid.Children.Add(_label1, 0, 0);
            grid.Children.Add(_label2, 1, 0);
            grid.Children.Add(_wazeImg, 2, 0);

            // Only the two labels are bound; the icon's source is fixed and does not change with
            // the context.
            _label1.SetBinding(Label.TextProperty, "Item1");
            _label2.SetBinding(Label.TextProperty, "Item2");

            var f = new Frame
            {
                Padding = new Thickness(5, 0),
                HasShadow = false,
                BackgroundColor = StyleKit.Colors.White,
                Content = grid
            };

            // The outer frame is transparent with 2 units of bottom padding, so the list
            // background shows as a thin separator under the white inner frame.
            View = new Frame
            {
                Padding = new Thickness(0, 0, 0, 2),
                HasShadow = false,
                BackgroundColor = Color.Transparent,
                Content = f
            };
        }

        /// <summary>
        /// Adds nothing beyond the base behaviour, because the bindings set in the constructor
        /// update the labels on their own.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }
    }
}
