// Stands in for the Xamarin.Essentials type MainMenuPageModel names in a using alias (and uses nowhere): the name only.
namespace Xamarin.Essentials
{
    public static class NetworkConnection
    {
    }
}
