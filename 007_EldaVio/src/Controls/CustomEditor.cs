using Xamarin.Forms;

namespace EldaVio.Controls
{
    /// <summary>
    /// Multi-line text box of the barcode field.
    /// </summary>
    public class CustomEditor : Editor
    {
    }
}
