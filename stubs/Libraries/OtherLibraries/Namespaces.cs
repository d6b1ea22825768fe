// Stands in for namespaces the app's using directives name and nothing else uses (SkiaSharp.Extended.Svg, an IndoorLayout library).
namespace SkiaSharp.Extended.Svg
{
    internal static class NamespaceMarker
    {
    }
}

namespace IndoorLayout
{
    internal static class NamespaceMarker
    {
    }
}
