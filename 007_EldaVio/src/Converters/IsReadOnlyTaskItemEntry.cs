using System;
using System.Globalization;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// The quantity of a task item cannot be typed when the page makes quantities read-only
    /// (first value) or when the item carries a serial number (second value), whose quantity is
    /// one by definition.
    /// </summary>
    public class IsReadOnlyTaskItemEntry : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            bool isQuantityReadOnly = values != null && values.Length > 0 && values[0] is bool b && b;
            bool hasSerialNumber = values != null && values.Length > 1 && !string.IsNullOrEmpty(values[1] as string);
            return isQuantityReadOnly || hasSerialNumber;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
