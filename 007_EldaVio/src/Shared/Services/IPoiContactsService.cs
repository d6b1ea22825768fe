using System;
using System.Collections.Generic;
using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services
{
    public interface IPoiContactsService
    {
        List<PoiContact> GetPoiContacts(Guid poiGuid);
    }
}
