namespace EldaVio.Shared.DataModels.DatabaseTables.Forms
{
    /// <summary>
    /// An entry of the forms list: a group of forms shown under one name.
    /// </summary>
    public interface IFormDisplayable
    {
    }
}
