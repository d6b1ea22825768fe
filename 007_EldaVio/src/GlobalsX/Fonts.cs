using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.GlobalsX
{
    /// <summary>
    /// Font resources merged into the app's and the styles' dictionaries; OcFontSize is the
    /// form fields' text size.
    /// </summary>
    public class Fonts : ResourceDictionary
    {
        public Fonts()
        {
            Add("OcFontSize", (double)StyleKit.Font.FontSize);
        }
    }
}
