using Xamarin.Forms;

namespace EldaVio.Controls
{
    /// <summary>
    /// Time picker of the time and date-time fields.
    /// </summary>
    public class CustomTimePicker : TimePicker
    {
    }
}
