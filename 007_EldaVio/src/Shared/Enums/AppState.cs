namespace EldaVio.Shared.Enums
{
    /// <summary>
    /// Off is 0, so an AppState that was never set reads as Off.
    /// </summary>
    public enum AppState
    {
        Off = 0,
        On = 1,
        /// <summary>
        /// Start and Stop are the values config gives On and Off; Foreground is the app shown on
        /// screen.
        /// </summary>
        Start = On,
        Stop = Off,
        Foreground = 2,
    }
}
