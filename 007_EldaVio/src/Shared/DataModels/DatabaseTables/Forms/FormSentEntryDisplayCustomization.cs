namespace EldaVio.Shared.DataModels.DatabaseTables.Forms
{
    /// <summary>
    /// Indexes into Config.FormSentEntryDisplayCustomization, the three display rows of a sent
    /// form entry in their order.
    /// </summary>
    public enum FormSentEntryDisplayCustomization
    {
        TabTitle = 0,
        IconLeft = 1,
        IconRight = 2,
    }
}
