namespace EldaVio.Shared.Globals
{
    /// <summary>
    /// Brushes of the app's drawings.
    /// </summary>
    public static class Brushes
    {
    }
}
