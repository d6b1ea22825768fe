/*
 * Exposes Bid records through the generic DBRepository base, adding nothing.
 */
using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    public class BidsRepository : DBRepository<Bid>, IBidsRepository
    {
        public BidsRepository() { }
    }
}
