using System;
using System.ComponentModel;
using System.Globalization;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// The time of the picker given as the parameter when its Time property changed, for commands
    /// bound to PropertyChanged; other changes give nothing.
    /// </summary>
    public class TimePickerPropertyChangedEventArgsToTimeSpanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is PropertyChangedEventArgs args && args.PropertyName == TimePicker.TimeProperty.PropertyName && parameter is TimePicker picker ? picker.Time : (object)null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
