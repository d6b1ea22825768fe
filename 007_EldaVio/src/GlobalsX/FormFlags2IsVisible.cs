using System;
using System.Globalization;
using EldaVio.Shared.Enums;
using Xamarin.Forms;

namespace EldaVio.GlobalsX
{
    /// <summary>
    /// The send button of a form is hidden when the form cannot be sent to the server.
    /// </summary>
    public class FormFlags2IsVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is FormFlags flags && (flags & FormFlags.FormCannotBeSentToServer) != 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
