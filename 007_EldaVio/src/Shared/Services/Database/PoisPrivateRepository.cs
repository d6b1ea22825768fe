/*
 * Exposes PoiPrivate records through the generic DBRepository base, adding nothing beyond a
 * constructor.
 */
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;

namespace EldaVio.Shared.Services.Database
{
    public class PoisPrivateRepository : DBRepository<PoiPrivate>, IPoisPrivateRepository
    {
        public PoisPrivateRepository() { }
    }
}
