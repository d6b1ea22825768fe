using EldaVio.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Icon repository using only the base operations.
    /// </summary>
    public class IconsRepository : DBRepository<Icon>, IIconsRepository
    {
        public IconsRepository() { }
    }
}
