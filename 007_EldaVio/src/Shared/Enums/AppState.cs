namespace EldaVio.Shared.Enums
{
    /// <summary>
    /// Off is 0, so an AppState that was never set reads as Off.
    /// </summary>
    public enum AppState
    {
        Off = 0,
        On = 1,
    }
}
