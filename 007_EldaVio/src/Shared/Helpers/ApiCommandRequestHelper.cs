namespace EldaVio.Shared.Helpers
{
    /// <summary>
    /// Helpers for the server's command requests.
    /// </summary>
    public static class ApiCommandRequestHelper
    {
    }
}
