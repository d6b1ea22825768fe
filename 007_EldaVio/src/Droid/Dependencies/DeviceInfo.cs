using EldaVio.Globals;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(EldaVio.Droid.Dependencies.DeviceInfo))]
namespace EldaVio.Droid.Dependencies
{
    /// <summary>
    /// Android lays pages out below the status bar and above the navigation bar itself, so no page
    /// needs its insets changed and the insets are empty.
    /// </summary>
    public class DeviceInfo : IDeviceInfo
    {
        public bool IsModifyDeviceSafeAreaInsetsNeeded()
        {
            return false;
        }

        public Thickness SafeAreaInsets(Page page)
        {
            return new Thickness(0);
        }
    }
}
