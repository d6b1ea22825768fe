using System;
using System.Globalization;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// Right to left for a text with Hebrew letters, else left to right.
    /// </summary>
    public class StrLanguageToRtl : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return MyUtils.IsContainHebrewLetter(value?.ToString()) ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
