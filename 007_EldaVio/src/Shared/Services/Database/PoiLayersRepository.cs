/*
 * Selects POI layers that pass every requested filter, joined by AND. A filter on POI properties
 * keeps a layer when at least one of its POIs matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;

namespace EldaVio.Shared.Services.Database
{
    public class PoiLayersRepository : DBRepository<PoiLayer>, IPoiLayersRepository
    {
        /// <summary>
        /// Returns null if the query throws. With no filter set, every layer is returned.
        /// </summary>
        public List<PoiLayer> FindAllWithoutChildren(bool onlyPrivate, bool onlyPoisWithLocation, PoiType typeMask, string limitToPoiCustomerNumber)
        {
            lock (locker)
            {
                List<PoiLayer> layers = null;
                var conditions = new List<string>();
                var args = new List<object>();

                if (!string.IsNullOrEmpty(limitToPoiCustomerNumber))
                {
                    conditions.Add("PoiLayer.CustomerNumber = ?");
                    // This is the only bound condition, so args stays aligned with the single ?
                    // placeholder.
                    args.Add(limitToPoiCustomerNumber);
                }

                if (onlyPrivate)
                    conditions.Add("EXISTS (SELECT 1 FROM Poi WHERE IsPrivate = 1 AND Poi.LayerGuid = PoiLayer.Guid)");

                // Each EXISTS is checked on its own, so a layer with one private POI and a
                // different located POI passes both tests.
                if (onlyPoisWithLocation)
                    conditions.Add("EXISTS (SELECT 1 FROM Poi WHERE X <> 0 AND Y <> 0 AND Poi.LayerGuid = PoiLayer.Guid)");

                // The mask is written into the SQL as a number rather than bound. A mask of 6, for
                // example, keeps layers holding a POI whose Type shares the 2 or the 4 bit.
                if ((int)typeMask != 0)
                    conditions.Add(string.Format("EXISTS (SELECT 1 FROM Poi WHERE (Type & {0}) <> 0 AND Poi.LayerGuid = PoiLayer.Guid)", (int)typeMask));

                var query = new StringBuilder("SELECT * FROM PoiLayer");
                if (conditions.Any())
                {
                    query.Append(" WHERE ");
                    query.Append(string.Join(" AND ", conditions));
                }

                try
                {
                    layers = _connection.Query<PoiLayer>(query.ToString(), args.ToArray());
                }
                catch (Exception)
                {
                    return null;
                }

                return layers;
            }
        }
    }
}
