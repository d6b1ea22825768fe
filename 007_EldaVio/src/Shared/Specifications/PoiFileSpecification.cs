using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter PoiFiles.
    /// </summary>
    public class PoiFileSpecification
    {
        public static Expression<Func<PoiFile, bool>> PoiGuidIs(Guid poiGuid)
        {
            return poiFile => poiFile.PoiGuid.Equals(poiGuid);
        }
    }
}
