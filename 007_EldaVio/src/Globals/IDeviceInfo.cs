/*
 * Platform hook that says whether safe-area insets need changing and returns them for a page.
 */
using Xamarin.Forms;

namespace EldaVio.Globals
{
    public interface IDeviceInfo
    {
        bool IsModifyDeviceSafeAreaInsetsNeeded();

        Thickness SafeAreaInsets(Page page);
    }
}
