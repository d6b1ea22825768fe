using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// POI contact repository using only the base operations.
    /// </summary>
    public class PoiContactsRepository : DBRepository<PoiContact>, IPoiContactsRepository
    {
        public PoiContactsRepository() { }
    }
}
