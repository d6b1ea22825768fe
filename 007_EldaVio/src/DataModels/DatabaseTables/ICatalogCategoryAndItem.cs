namespace EldaVio.DataModels.DatabaseTables
{
    /// <summary>
    /// An entry of the catalogue list: a category, an item or a catalog item action.
    /// </summary>
    public interface ICatalogCategoryAndItem
    {
    }
}
