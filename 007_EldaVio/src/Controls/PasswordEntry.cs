using Xamarin.Forms;

namespace EldaVio.Controls
{
    /// <summary>
    /// Entry for a password or code.
    /// </summary>
    public class PasswordEntry : Entry
    {
    }
}
