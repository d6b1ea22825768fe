namespace EldaVio.Helpers
{
    /// <summary>
    /// Helpers for the app's controls.
    /// </summary>
    public static class ControlsHelper
    {
    }
}
