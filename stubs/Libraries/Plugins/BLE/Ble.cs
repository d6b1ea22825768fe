// Stands in for Plugin.BLE: the adapter type the app declares.
namespace Plugin.BLE.Abstractions.Contracts
{
    public interface IAdapter
    {
    }
}

namespace Plugin.BLE
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}

namespace Plugin.BLE.Abstractions
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}

namespace Plugin.BLE.Abstractions.EventArgs
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}

namespace Plugin.BLE.Abstractions.Exceptions
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}
