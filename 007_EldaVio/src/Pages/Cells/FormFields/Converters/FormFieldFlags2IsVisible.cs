/*
 * Binding converter giving the inverse of FormFieldFlags2DelImgIsVisible: visible only when
 * neither AcquireOnce nor AllowSettingValueOnce is set; ConvertBack is not supported.
 */
using System;
using System.Globalization;
using EldaVio.Shared.Enums;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells.FormFields.Converters
{
    class FormFieldFlags2IsVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            return !CheckFlags((FormFieldFlags)value, FormFieldFlags.AcquireOnce | FormFieldFlags.AllowSettingValueOnce);

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Tests both bits together, so any one of them being set counts; a field with neither
        /// gives false, which Convert turns into visible.
        /// </summary>
        private bool CheckFlags(FormFieldFlags Flags, FormFieldFlags flagToCheck)
        {
            var result = ((int)Flags & (int)flagToCheck) > 0;
            return result;
        }

    }
}
