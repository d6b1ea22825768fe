using System;
using System.ComponentModel;
using System.Globalization;
using EldaVio.GlobalsX.UserControls;
using EldaVio.Shared.DataModels;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// The item chosen in a radio button list when its SelectedItem changed (the list is the
    /// parameter); other changes give nothing.
    /// </summary>
    public class RadioButtonsPropertyChangedEventArgsToMyMenuItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is PropertyChangedEventArgs args && args.PropertyName == "SelectedItem" && parameter is ucRadioButtons radioButtons ? radioButtons.SelectedItem as MyMenuItem : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
