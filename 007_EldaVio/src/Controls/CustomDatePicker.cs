using Xamarin.Forms;

namespace EldaVio.Controls
{
    /// <summary>
    /// Date picker of the date and date-time fields.
    /// </summary>
    public class CustomDatePicker : DatePicker
    {
    }
}
