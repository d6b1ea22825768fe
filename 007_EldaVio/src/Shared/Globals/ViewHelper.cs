namespace EldaVio.Shared.Globals
{
    /// <summary>
    /// Helpers for building views.
    /// </summary>
    public static class ViewHelper
    {
    }
}
