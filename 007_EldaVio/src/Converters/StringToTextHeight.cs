using System;
using System.Globalization;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// Row height for a text by its length: 20 up to 30 characters, 40 up to 60, 60 up to 90,
    /// then 80.
    /// </summary>
    public class StringToTextHeight : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int length = (value as string)?.Length ?? 0;
            if (length > 90)
            {
                return 80;
            }
            if (length > 60)
            {
                return 60;
            }
            return length > 30 ? 40 : 20;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
