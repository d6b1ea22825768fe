using System;
using System.Globalization;
using EldaVio.Shared.Enums;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells.FormFields.Converters
{
    /// <summary>
    /// The required mark shows for a field flagged Required.
    /// </summary>
    public class FormFieldFlagsRequired2IsVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is FormFieldFlags flags && (flags & FormFieldFlags.Required) != 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
