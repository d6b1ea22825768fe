/*
 * Platform check that returns whether background location access is granted.
 */
namespace EldaVio.Globals
{
    public interface IAppPermissions
    {
        bool CheckAccessBackgroundLocationPermissions();
    }
}
