namespace EldaVio.Shared.DataModels.DatabaseTables.Forms
{
    /// <summary>
    /// The SubType of a DateTime form field; the same numbers as the DateTimeSubType_* values of
    /// FormFieldSubType.
    /// </summary>
    public enum FormFieldSubTypeDateTime
    {
        DateTime = 0,
        Date = 1,
        Time = 2,
    }
}
