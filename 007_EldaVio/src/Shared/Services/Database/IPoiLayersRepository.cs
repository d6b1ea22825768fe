using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using System.Collections.Generic;

namespace EldaVio.Shared.Services.Database
{
    public interface IPoiLayersRepository : IDBRepository<PoiLayer>
    {
        List<PoiLayer> FindAllWithoutChildren(bool onlyPrivate, bool onlyPoisWithLocation, PoiType typeMask,
            string limitToPoiCustomerNumber);
    }
}
