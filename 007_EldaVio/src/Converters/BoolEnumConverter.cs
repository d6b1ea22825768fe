using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Converters
{
    /// <summary>
    /// True when the bound enum value equals ToEnum; back, true gives ToEnum. Usable inline as
    /// {converters:BoolEnumConverter ToEnum=...}.
    /// </summary>
    public class BoolEnumConverter : IValueConverter, IMarkupExtension
    {
        public object ToEnum { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Equals(value, ToEnum);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? ToEnum : Binding.DoNothing;
        }
    }
}
