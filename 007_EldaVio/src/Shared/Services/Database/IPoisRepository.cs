using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using System;
using System.Collections.Generic;

namespace EldaVio.Shared.Services.Database
{
    public interface IPoisRepository : IDBRepository<Poi>
    {
        List<Poi> FindAllForList(bool isPrivate, bool onlyPoisWithLocation, PoiType typeMask, string strToSearch = null,
            PoiLayer poiLayer = null, bool isExactSearch = false);

        Poi FindForList(Guid guid);
    }
}
