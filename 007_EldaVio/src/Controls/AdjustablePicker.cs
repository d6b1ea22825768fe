using Xamarin.Forms;

namespace EldaVio.Controls
{
    /// <summary>
    /// Picker of the attendance report's month.
    /// </summary>
    public class AdjustablePicker : Picker
    {
    }
}
