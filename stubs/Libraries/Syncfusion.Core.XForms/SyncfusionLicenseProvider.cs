// Stands in for Syncfusion.Licensing: the key is taken and nothing is granted for it.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey)
        {
        }
    }
}
