namespace EldaVio.Globals
{
    /// <summary>
    /// General helpers of the pages.
    /// </summary>
    public static class Utils
    {
    }
}
