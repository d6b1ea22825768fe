/*
 * Binding converter that reports the delete image as visible when a form field's flags include
 * AcquireOnce or AllowSettingValueOnce; it only converts one way.
 */
using System;
using System.Globalization;
using EldaVio.Shared.Enums;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells.FormFields.Converters
{
    class FormFieldFlags2DelImgIsVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            return CheckFlags((FormFieldFlags)value, FormFieldFlags.AcquireOnce | FormFieldFlags.AllowSettingValueOnce);

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns true when any bit of flagToCheck is set in Flags; for example, a field with only
        /// AllowSettingValueOnce gives true.
        /// </summary>
        private bool CheckFlags(FormFieldFlags Flags, FormFieldFlags flagToCheck)
        {
            var result = ((int)Flags & (int)flagToCheck) > 0;
            return result;
        }

    }
}
