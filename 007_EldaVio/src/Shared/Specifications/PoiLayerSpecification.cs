using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter PoiLayers.
    /// </summary>
    public class PoiLayerSpecification
    {
        public static Expression<Func<PoiLayer, bool>> GuidIs(Guid guid)
        {
            return poiLayer => poiLayer.Guid.Equals(guid);
        }

        public static Expression<Func<PoiLayer, bool>> CustomerNumberIs(string customerNumber)
        {
            return poiLayer => poiLayer.CustomerNumber.Equals(customerNumber);
        }
    }
}
