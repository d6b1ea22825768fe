namespace EldaVio.Shared.Globals
{
    /// <summary>
    /// Sizes of the form field cells.
    /// </summary>
    public static class Cf
    {
        public static readonly int FontSize = StyleKit.Font.FontSize;
    }
}
