using System;
using System.Globalization;
using EldaVio.Shared.Enums;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells.FormFields.Converters
{
    /// <summary>
    /// A signature signed in the form review screen is not shown in the form itself.
    /// </summary>
    public class FormFieldFlagsDisplayInFormReviewScreen2IsVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is FormFieldFlags flags && (flags & FormFieldFlags.DisplayInFormReviewScreen) != 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
