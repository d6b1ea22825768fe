using System;
using System.Globalization;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// The colour a label or header field asks for (a hex text); without one, headers are blue
    /// (parameter "header") and labels the default label colour.
    /// </summary>
    public class ColorStrToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string colorStr && !string.IsNullOrWhiteSpace(colorStr))
            {
                try
                {
                    return Color.FromHex(colorStr.Trim());
                }
                catch (Exception)
                {
                }
            }
            return Equals(parameter, "header") ? StyleKit.Colors.BlueFont : StyleKit.Colors.LabelDefaultFontColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
