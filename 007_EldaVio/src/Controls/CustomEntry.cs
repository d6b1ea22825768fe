using Xamarin.Forms;

namespace EldaVio.Controls
{
    /// <summary>
    /// Text box of the form fields.
    /// </summary>
    public class CustomEntry : Entry
    {
    }
}
