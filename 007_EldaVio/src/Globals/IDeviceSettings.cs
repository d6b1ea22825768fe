/*
 * Platform hook that opens the device's settings screen.
 */
namespace EldaVio.Globals
{
    public interface IDeviceSettings
    {
        void OpenDeviceSettings();
    }
}
