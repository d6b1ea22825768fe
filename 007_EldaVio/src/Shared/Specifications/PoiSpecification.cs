/*
 * Builds reusable LINQ predicates over Poi records, each returned as an expression tree that a
 * caller can hand to a query's Where or compile and run in memory. Each method captures its
 * arguments in a closure and keeps no state of its own, so the methods can be called in any order
 * and their results combined freely. Most compare a single column; the text search checks many
 * columns at once.
 */
using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter Pois.
    /// </summary>
    public class PoiSpecification
    {
        /// <summary>
        /// Filters Pois by guid.
        /// </summary>
        /// <param name="guid">The guid.</param>
        public static Expression<Func<Poi, bool>> GuidIs(Guid guid)
        {
            // The captured guid is compared by value with Equals, so at most the Poi carrying that
            // exact guid matches.
            return poi => poi.Guid.Equals(guid);
        }

        /// <summary>
        /// Filters Pois by name.
        /// </summary>
        public static Expression<Func<Poi, bool>> NameIs(string name)
        {
            // Exact match: in memory, string Equals is ordinal and case-sensitive, so "Depot" does
            // not match "depot", and a Poi whose Name is null throws when the predicate runs.
            return poi => poi.Name.Equals(name);
        }

        /// <summary>
        /// Filters Pois by layer guid.
        /// </summary>
        public static Expression<Func<Poi, bool>> LayerGuidIs(Guid layerGuid)
        {
            // Keeps every Poi on the given layer; combine with other predicates to narrow further.
            return poi => poi.LayerGuid.Equals(layerGuid);
        }

        /// <summary>
        /// Filters Pois by private or company.
        /// </summary>
        public static Expression<Func<Poi, bool>> IsPrivateIs(bool isPrivate)
        {
            // Keeps only Pois whose flag equals the argument, so false returns only non-private
            // Pois; StringToSearchIs below treats false as no restriction.
            return poi => poi.IsPrivate == isPrivate;
        }

        /// <summary>
        /// Filters pois by string.
        /// </summary>
        /// <param name="stringToSearch">The string to search.</param>
        /// <param name="isPrivate">if set to <c>true</c> [is private].</param>
        public static Expression<Func<Poi, bool>> StringToSearchIs(string stringToSearch, bool isPrivate)
        {
            // With isPrivate false the first clause is always true; with true only private Pois
            // pass. A Poi then matches if any one of the listed fields contains the text as a
            // substring, e.g. "12" matches a Zip of "41234". Unlike the catalog item search,
            // nothing is lowercased here. An empty search string matches every field, so every Poi
            // that passes the private check is returned.
            return poi => (isPrivate == false || poi.IsPrivate) &&
                          (poi.CustomerNumber.Contains(stringToSearch) ||
                              poi.Data1.Contains(stringToSearch) ||
                              poi.Data2.Contains(stringToSearch) ||
                              poi.Data3.Contains(stringToSearch) ||
                              poi.Data4.Contains(stringToSearch) ||
                              poi.Data5.Contains(stringToSearch) ||
                              poi.Data6.Contains(stringToSearch) ||
                              poi.Data7.Contains(stringToSearch) ||
                              poi.Data8.Contains(stringToSearch) ||
                              poi.Data9.Contains(stringToSearch) ||
                              poi.Data10.Contains(stringToSearch) ||
                              poi.Data11.Contains(stringToSearch) ||
                              poi.Data12.Contains(stringToSearch) ||
                              poi.Data13.Contains(stringToSearch) ||
                              poi.Data14.Contains(stringToSearch) ||
                              poi.Data15.Contains(stringToSearch) ||
                              poi.Data16.Contains(stringToSearch) ||
                              poi.Data17.Contains(stringToSearch) ||
                              poi.Data18.Contains(stringToSearch) ||
                              poi.Data19.Contains(stringToSearch) ||
                              poi.Data20.Contains(stringToSearch) ||
                              poi.Data21.Contains(stringToSearch) ||
                              poi.Data22.Contains(stringToSearch) ||
                              poi.Data23.Contains(stringToSearch) ||
                              poi.Data24.Contains(stringToSearch) ||
                              poi.Data25.Contains(stringToSearch) ||
                              poi.Data26.Contains(stringToSearch) ||
                              poi.Data27.Contains(stringToSearch) ||
                              poi.Data28.Contains(stringToSearch) ||
                              poi.Data29.Contains(stringToSearch) ||
                              poi.Data30.Contains(stringToSearch) ||
                              poi.Email.Contains(stringToSearch) ||
                              poi.Fax.Contains(stringToSearch) ||
                              poi.State.Contains(stringToSearch) ||
                              poi.Zip.Contains(stringToSearch) ||
                              poi.Name.Contains(stringToSearch) ||
                              poi.Address.Contains(stringToSearch) ||
                              poi.Telephone1.Contains(stringToSearch) ||
                              poi.Telephone2.Contains(stringToSearch));
        }

        /// <summary>
        /// Filters Pois whose guid is one of guids.
        /// </summary>
        public static Expression<Func<Poi, bool>> GuidIn(IEnumerable<Guid> guids)
        {
            // The guids collection is captured by reference and read when the predicate is
            // evaluated, not when it is built; an empty collection matches no Poi.
            return poi => guids.Contains(poi.Guid);
        }
    }
}
