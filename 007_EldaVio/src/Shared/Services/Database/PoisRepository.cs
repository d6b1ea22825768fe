/*
 * Lists points of interest for display, optionally narrowed by layer, privacy, location, type bits
 * and a search string. Unsearched lists, and substring searches without a layer, are fetched by
 * one SQL query and then filtered in memory. Exact searches, and any search within a layer,
 * instead read Guids, load full rows in batches and match SearchableFields in memory. Display
 * queries fall back to a fixed column list when the configured one throws, and a failure of that
 * second query yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MoreLinq;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Specifications;

namespace EldaVio.Shared.Services.Database
{
    public class PoisRepository : DBRepository<Poi>, IPoisRepository
    {
        /// <summary>
        /// Guids per load in the batched paths. MaxResults is checked only before each batch, so
        /// once 1000 rows are gathered one more batch may still run, giving up to 1100.
        /// </summary>
        private const int BatchSize = 100;
        private const int MaxResults = 1000;

        private const string SearchWhereClause = " WHERE Name LIKE ? OR CustomerNumber LIKE ? OR Data1 LIKE ? OR Data2 LIKE ? OR Data3 LIKE ? OR Data4 LIKE ? OR Data5 LIKE ? OR Data6 LIKE ? OR Data7 LIKE ? OR Data8 LIKE ? OR Data9 LIKE ? OR Data10 LIKE ? OR Data11 LIKE ? OR Data12 LIKE ? OR Data13 LIKE ? OR Data14 LIKE ? OR Data15 LIKE ? OR Data16 LIKE ? OR Data17 LIKE ? OR Data18 LIKE ? OR Data19 LIKE ? OR Data20 LIKE ? OR Data21 LIKE ? OR Data22 LIKE ? OR Data23 LIKE ? OR Data24 LIKE ? OR Data25 LIKE ? OR Data26 LIKE ? OR Data27 LIKE ? OR Data28 LIKE ? OR Data29 LIKE ? OR Data30 LIKE ? OR Email LIKE ? OR Telephone1 LIKE ? OR Telephone2 LIKE ? OR CityName LIKE ? OR State LIKE ? OR Address LIKE ?";

        /// <summary>
        /// Must equal the number of ? in SearchWhereClause, one per searched column: Name,
        /// CustomerNumber, Data1 to Data30 and six contact and address columns make 38.
        /// </summary>
        private const int SearchParameterCount = 38;

        /// <summary>
        /// A null return means a query failed. An empty list means either no match or an exact
        /// search with no text. A non-null poiLayer takes precedence over the other branches.
        /// </summary>
        public List<Poi> FindAllForList(bool isPrivate, bool onlyPoisWithLocation, PoiType typeMask, string strToSearch = null, PoiLayer poiLayer = null, bool isExactSearch = false)
        {
            lock (locker)
            {
                var pois = new List<Poi>();

                // An exact search for empty text matches nothing, so it returns before touching
                // the database.
                if (string.IsNullOrEmpty(strToSearch) & isExactSearch)
                    return pois;

                if (poiLayer != null)
                {
                    if (string.IsNullOrEmpty(strToSearch))
                    {
                        try
                        {
                            // Only a LayerGuid entry that sits between two commas in the
                            // configured list is dropped, because the WHERE clause already fixes
                            // it. The fallback list also omits LayerGuid.
                            pois = _connection.Query<Poi>("SELECT " + Config.PoisForDisplayColumns.Replace(",LayerGuid,", ",") + " FROM Poi WHERE LayerGuid = ?", poiLayer.Guid);
                        }
                        catch (Exception)
                        {
                            try
                            {
                                pois = _connection.Query<Poi>("SELECT Guid,Name,X,Y,Type,CustomerNumber,IsPrivate FROM Poi WHERE LayerGuid = ?", poiLayer.Guid);
                            }
                            catch (Exception)
                            {
                                return null;
                            }
                        }

                        // The layer is passed as null because the SQL has already restricted the
                        // rows to it.
                        pois = FilterPois(isPrivate, onlyPoisWithLocation, typeMask, null, pois);
                    }
                    else
                    {
                        // Only Guids are read here. Each batch is then loaded in full by FindPois,
                        // filtered, and matched against the search text in memory.
                        var guids = _connection.Query<Poi>("SELECT Guid FROM Poi WHERE LayerGuid = ?", poiLayer.Guid)
                            .Select(poi => poi.Guid);

                        foreach (var batch in guids.Batch(BatchSize))
                        {
                            if (pois.Count > MaxResults)
                                break;

                            pois.AddRange(FindPois(isPrivate, onlyPoisWithLocation, typeMask, strToSearch, batch, isExactSearch, poiLayer));
                        }
                    }
                }
                else if (string.IsNullOrEmpty(strToSearch))
                {
                    try
                    {
                        pois = _connection.Query<Poi>("SELECT " + Config.PoisForDisplayColumns + " FROM Poi");
                    }
                    catch (Exception)
                    {
                        try
                        {
                            pois = _connection.Query<Poi>("SELECT Guid,Name,X,Y,Type,CustomerNumber,LayerGuid,IsPrivate FROM Poi");
                        }
                        catch (Exception)
                        {
                            return null;
                        }
                    }

                    // poiLayer is always null in this branch, so FilterPois applies only the
                    // privacy, location and type filters.
                    pois = FilterPois(isPrivate, onlyPoisWithLocation, typeMask, poiLayer, pois);
                }
                else if (isExactSearch)
                {
                    // Exact matches are decided in memory. Every Guid is read, and each batch is
                    // compared field by field using equality that ignores case.
                    var guids = _connection.Query<Poi>("SELECT Guid FROM Poi")
                        .Select(poi => poi.Guid);

                    foreach (var batch in guids.Batch(BatchSize))
                    {
                        if (pois.Count > MaxResults)
                            break;

                        pois.AddRange(FindPois(isPrivate, onlyPoisWithLocation, typeMask, strToSearch, batch, isExactSearch, poiLayer));
                    }
                }
                else
                {
                    var pattern = "%" + strToSearch + "%";
                    // The same pattern fills all 38 placeholders. Searching for abc binds %abc% to
                    // each one, so a row matches when any searched column contains abc.
                    var args = Enumerable.Repeat<object>(pattern, SearchParameterCount).ToArray();

                    try
                    {
                        pois = _connection.Query<Poi>("SELECT " + Config.PoisForDisplayColumns + " FROM Poi " + SearchWhereClause, args);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            pois = _connection.Query<Poi>("SELECT Guid,Name,X,Y,Type,CustomerNumber,LayerGuid,IsPrivate FROM Poi " + SearchWhereClause, args);
                        }
                        catch (Exception)
                        {
                            return null;
                        }
                    }

                    // poiLayer is null here too, so only privacy, location and type are filtered.
                    pois = FilterPois(isPrivate, onlyPoisWithLocation, typeMask, poiLayer, pois);
                }

                return pois;
            }
        }

        /// <summary>
        /// Applies each requested filter in turn. The type test always runs, so a typeMask of 0
        /// removes every POI. With mask 3, a POI whose Type value is 2 stays and one of value 4
        /// goes.
        /// </summary>
        private static List<Poi> FilterPois(bool isPrivate, bool onlyPoisWithLocation, PoiType typeMask, PoiLayer poiLayer, IEnumerable<Poi> pois)
        {
            if (poiLayer != null)
                pois = pois.Where(poi => poi.LayerGuid.Equals(poiLayer.Guid));

            if (isPrivate)
                pois = pois.Where(poi => poi.IsPrivate);

            if (onlyPoisWithLocation)
                pois = pois.Where(poi => poi.X != 0 && poi.Y != 0);

            return pois.Where(poi => (poi.Type & typeMask) != 0).ToList();
        }

        /// <summary>
        /// Loads the batch through the base repository's GuidIn specification, filters it, and then
        /// matches the text. Substring matching uses SafeContains and exact matching uses Equals;
        /// both ignore case and skip null fields. The result is lazy and is enumerated when the
        /// caller's AddRange runs.
        /// </summary>
        private IEnumerable<Poi> FindPois(bool isPrivate, bool onlyPoisWithLocation, PoiType typeMask, string strToSearch, IEnumerable<Guid> batch, bool isExactSearch, PoiLayer poiLayer = null)
        {
            var pois = FindAllWithoutChildren(PoiSpecification.GuidIn(batch));
            pois = FilterPois(isPrivate, onlyPoisWithLocation, typeMask, poiLayer, pois);

            if (string.IsNullOrEmpty(strToSearch))
                return pois;

            if (!isExactSearch)
            {
                return pois.Where(poi => SearchableFields(poi).Any(field =>
                    field != null && field.SafeContains(strToSearch, StringComparison.OrdinalIgnoreCase)));
            }

            return pois.Where(poi => SearchableFields(poi).Any(field =>
                field != null && field.Equals(strToSearch, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Yields the same 38 columns, in the same order, that SearchWhereClause tests, so
        /// in-memory searches cover the fields the SQL search covers.
        /// </summary>
        private static IEnumerable<string> SearchableFields(Poi poi)
        {
            yield return poi.Name;
            yield return poi.CustomerNumber;
            yield return poi.Data1;
            yield return poi.Data2;
            yield return poi.Data3;
            yield return poi.Data4;
            yield return poi.Data5;
            yield return poi.Data6;
            yield return poi.Data7;
            yield return poi.Data8;
            yield return poi.Data9;
            yield return poi.Data10;
            yield return poi.Data11;
            yield return poi.Data12;
            yield return poi.Data13;
            yield return poi.Data14;
            yield return poi.Data15;
            yield return poi.Data16;
            yield return poi.Data17;
            yield return poi.Data18;
            yield return poi.Data19;
            yield return poi.Data20;
            yield return poi.Data21;
            yield return poi.Data22;
            yield return poi.Data23;
            yield return poi.Data24;
            yield return poi.Data25;
            yield return poi.Data26;
            yield return poi.Data27;
            yield return poi.Data28;
            yield return poi.Data29;
            yield return poi.Data30;
            yield return poi.Email;
            yield return poi.Telephone1;
            yield return poi.Telephone2;
            yield return poi.CityName;
            yield return poi.State;
            yield return poi.Address;
        }

        /// <summary>
        /// Reads only Guid, Name, Address, X, Y and Type, so no other property of the returned Poi
        /// is filled from the row. Returns null when no row has that Guid or the query throws.
        /// </summary>
        public Poi FindForList(Guid guid)
        {
            lock (locker)
            {
                Poi poi = null;
                try
                {
                    var result = _connection.Query<Poi>("SELECT Guid,Name,Address,X,Y,Type FROM Poi WHERE Guid = ?", guid);
                    if (result != null && result.Count > 0)
                        poi = result[0];
                }
                catch (Exception)
                {
                    return null;
                }

                return poi;
            }
        }
    }
}
