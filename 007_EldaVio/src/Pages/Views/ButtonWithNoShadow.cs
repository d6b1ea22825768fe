using Xamarin.Forms;

namespace EldaVio.Pages.Views
{
    /// <summary>
    /// Flat image button of the page headers.
    /// </summary>
    public class ButtonWithNoShadow : Button
    {
    }
}
