namespace EldaVio.Shared.Helpers
{
    /// <summary>
    /// Helpers for the local database.
    /// </summary>
    public static class DbHelper
    {
    }
}
