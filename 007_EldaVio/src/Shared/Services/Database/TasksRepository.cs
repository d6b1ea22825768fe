/*
 * Reads and updates the Task table, using the connection and the locker object inherited from
 * DBRepository. Searches join the Poi table on PointOfInterestGuid. FindAllForList collects the
 * Guids of non-hidden tasks, batches them 100 at a time and passes each batch to
 * FindTasksByGuidsFiltered. That method restricts the query to its batch with an inline IN list
 * and matches by equality or by escaped LIKE over many text columns; Config.IsSyteria narrows
 * matching to Data40. Query failures are caught: the list-returning methods return null, and
 * UpdateOrderInRoute just returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MoreLinq;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;

namespace EldaVio.Shared.Services.Database
{
    public class TasksRepository : DBRepository<Task>, ITasksRepository
    {
        public TasksRepository() : base() { }


        /// <summary>
        /// Returns the non-hidden tasks. With no search text it returns all of them, or an empty
        /// list when isExactSearch is set. With search text it returns the matches gathered chunk
        /// by chunk. Null means a query threw.
        /// </summary>
        public List<Task> FindAllForList(string strToSearch = null, bool isExactSearch = false)
        {
            // The whole search runs under locker. FindTasksByGuidsFiltered takes the same lock
            // again on the same thread, which a C# lock allows.
            lock (locker)
            {
                var items = new List<Task>();
                if (string.IsNullOrEmpty(strToSearch))
                {
                    if (isExactSearch)
                        return items;

                    try
                    {
                        // Only the columns named in Config.TasksForDisplayColumns are filled in
                        // the returned Task objects.
                        items = _connection.Query<Task>($"SELECT {Config.TasksForDisplayColumns} FROM Task WHERE IsHidden=0");
                    }
                    catch (Exception)
                    {
                        try
                        {
                            // Used only when the configured column query throws. If this fixed
                            // list fails too, the method returns null.
                            items = _connection.Query<Task>("SELECT Guid,Latitude,Longitude,Priority,PointOfInterestGuid,TaskTypeGuid,Status,Description,StartDate,DueDate,WorkOrderID FROM Task WHERE IsHidden=0");
                        }
                        catch (Exception)
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    // Only Guid is read here. The per-chunk queries fetch full rows, and each IN
                    // list holds at most 100 Guids.
                    var taskGuids = _connection.Query<Task>("SELECT Guid FROM Task WHERE IsHidden=0").Select(task => task.Guid);
                    foreach (var chunk in taskGuids.Batch(100))
                    {
                        // The cap is checked before each chunk, so the result can pass 1000. After
                        // ten chunks of 100 matches, Count is 1000, which is not above the cap, so
                        // an eleventh chunk runs and up to 1100 tasks can come back.
                        if (items.Count > 1000)
                            break;

                        // If a chunk's query fails this returns null, and the whole search then gives null.
                        var items2 = FindTasksByGuidsFiltered(strToSearch, chunk, isExactSearch);
                        if (items2 == null)
                            return null;
                        items.AddRange(items2);
                    }
                }

                return items;
            }
        }

        /// <summary>
        /// Builds an SQL IN list with each Guid as a quoted literal; two Guids g1 and g2 give
        /// ('g1','g2'). The chunks passed in from Batch are never empty.
        /// </summary>
        private string GetGuidsAsSQLCollectionString(IEnumerable<Guid> guids)
        {
            StringBuilder output = new StringBuilder();
            output.Append('(');
            foreach (var guid in guids)
            {
                output.Append('\'');
                output.Append(guid);
                output.Append('\'');
                output.Append(',');
            }

            // Removes the comma after the last Guid before the closing bracket is added.
            output.Remove(output.Length - 1, 1);
            output.Append(')');

            return output.ToString();
        }

        /// <summary>
        /// Filters one chunk of Guids and returns full Task rows. Null Guids give an empty list,
        /// and any query exception gives null.
        /// </summary>
        private IEnumerable<Task> FindTasksByGuidsFiltered(string strToSearch, IEnumerable<Guid> guids, bool isExactSearch)
        {
            if (guids == null)
                return new List<Task>();

            // Must equal the number of "?" placeholders in the non-Syteria statements (48 Task
            // columns plus 2 Poi columns). Adding or removing a column means changing this count.
            int colCount = 50;
            string inStatement = GetGuidsAsSQLCollectionString(guids);
            // One slot for each placeholder. Every slot gets the same value below, because every
            // column is compared with the one search text.
            var baseParams = new object[colCount];

            lock (locker)
            {
                try
                {
                    // In the Syteria setup, search text under 4 characters is ignored and the
                    // whole chunk is returned unfiltered, the same as an empty search.
                    if (string.IsNullOrEmpty(strToSearch) || (Config.IsSyteria && strToSearch.Length < 4))
                    {
                        // This check comes before isExactSearch, so a Syteria exact search under 4
                        // characters also returns the whole chunk unfiltered.
                        return _connection.Query<Task>($"SELECT * FROM Task WHERE Guid IN {inStatement}");
                    }
                    else if (isExactSearch)
                    {
                        if (Config.IsSyteria)
                        {
                            // The Syteria exact search compares only Data40, against the whole
                            // stored value.
                            string sql = $"SELECT * FROM Task WHERE Guid IN {inStatement} AND Data40 = ?";
                            // The only parameter is the raw search text, bound to the single
                            // placeholder.
                            return _connection
                                .CreateCommand(
                                    sql,
                                    strToSearch)
                                .ExecuteQuery<Task>();
                        }
                        else
                        {
                            // All 50 placeholders get the same text, so a task matches when any
                            // listed column equals it. With the LEFT JOIN, tasks without a Poi are
                            // still considered; their Poi columns are null and match nothing.
                            Array.Fill(baseParams, strToSearch);
                            string sql =
                                $"SELECT Task.* "
                                + $"FROM Task "
                                + $"LEFT JOIN Poi "
                                + $"ON Task.PointOfInterestGuid = Poi.Guid "
                                + $"WHERE Task.Guid IN {inStatement} "
                                + $"AND ("
                                + $"Task.CustomerName = ? "
                                + $"OR Task.Data1 = ? "
                                + $"OR Task.Data2 = ? "
                                + $"OR Task.Data3 = ? "
                                + $"OR Task.Data4 = ? "
                                + $"OR Task.Data5 = ? "
                                + $"OR Task.Data6 = ? "
                                + $"OR Task.Data7 = ? "
                                + $"OR Task.Data8 = ? "
                                + $"OR Task.Data9 = ? "
                                + $"OR Task.Data10 = ? "
                                + $"OR Task.Data11 = ? "
                                + $"OR Task.Data12 = ? "
                                + $"OR Task.Data13 = ? "
                                + $"OR Task.Data14 = ? "
                                + $"OR Task.Data15 = ? "
                                + $"OR Task.Data16 = ? "
                                + $"OR Task.Data17 = ? "
                                + $"OR Task.Data18 = ? "
                                + $"OR Task.Data19 = ? "
                                + $"OR Task.Data20 = ? "
                                + $"OR Task.Data21 = ? "
                                + $"OR Task.Data22 = ? "
                                + $"OR Task.Data23 = ? "
                                + $"OR Task.Data24 = ? "
                                + $"OR Task.Data25 = ? "
                                + $"OR Task.Data26 = ? "
                                + $"OR Task.Data27 = ? "
                                + $"OR Task.Data28 = ? "
                                + $"OR Task.Data29 = ? "
                                + $"OR Task.Data30 = ? "
                                + $"OR Task.Data31 = ? "
                                + $"OR Task.Data32 = ? "
                                + $"OR Task.Data33 = ? "
                                + $"OR Task.Data34 = ? "
                                + $"OR Task.Data35 = ? "
                                + $"OR Task.Data36 = ? "
                                + $"OR Task.Data37 = ? "
                                + $"OR Task.Data38 = ? "
                                + $"OR Task.Data39 = ? "
                                + $"OR Task.Data40 = ? "
                                + $"OR Task.Email = ? "
                                + $"OR Task.ContactName = ? "
                                + $"OR Task.Description = ? "
                                + $"OR Task.Number = ? "
                                + $"OR Task.Phone1 = ? "
                                + $"OR Task.Phone2 = ? "
                                + $"OR Task.Address = ? "
                                + $"OR Poi.Name = ? "
                                + $"OR Poi.Address = ?"
                                + $")";

                            // Only Task columns are selected, so the joined Poi data does not
                            // change the shape of the rows mapped to Task.
                            return _connection.CreateCommand(sql, baseParams).ExecuteQuery<Task>();
                        }
                    }
                    else
                    {
                        if (Config.IsSyteria)
                        {
                            // Escapes % and _ so they match literally, then wraps the text for a
                            // contains match; "50%" becomes "%50\%%".
                            string modifiedToStrEnds = @"%" + strToSearch.Replace("%", @"\%").Replace("_", @"\_") + "%";
                            string sql = $"SELECT * FROM Task WHERE Guid IN {inStatement} AND Data40 LIKE ? ESCAPE '\\'";
                            // The SQL keeps only tasks whose Data40 contains the text anywhere;
                            // the loop below narrows that further.
                            var tasks = _connection
                                .CreateCommand(
                                    sql,
                                    modifiedToStrEnds)
                                .ExecuteQuery<Task>();
                            var result = new List<Task>();
                            foreach (var task in tasks)
                            {
                                // Keeps a task only if one comma-separated item of Data40 ends
                                // with the raw search text. With Data40 "A1234,B5678", the search
                                // "5678" keeps the task because "B5678" ends with it. The search
                                // "A123" passes LIKE, but no item ends with it, so the task is
                                // dropped.
                                var data40Items = new List<string>(task.Data40.Split(","));
                                if (data40Items.FindAll(num => num.EndsWith(strToSearch)).Count() > 0)
                                    result.Add(task);
                            }
                            return result;
                        }
                        else
                        {
                            // Same escaping and wrapping as the Syteria branch. Each of the 50
                            // placeholders gets this pattern, so a task matches when any listed
                            // column contains the text.
                            string modifiedToSearch = @"%" + strToSearch.Replace("%", @"\%").Replace("_", @"\_") + "%";
                            Array.Fill(baseParams, modifiedToSearch);
                            string sql =
                                $"SELECT Task.* "
                                + $"FROM Task "
                                + $"LEFT JOIN Poi "
                                + $"ON Task.PointOfInterestGuid = Poi.Guid "
                                + $"WHERE Task.Guid IN {inStatement} "
                                + $"AND ("
                                + $"Task.CustomerName LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data1 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data2 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data3 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data4 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data5 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data6 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data7 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data8 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data9 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data10 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data11 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data12 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data13 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data14 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data15 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data16 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data17 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data18 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data19 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data20 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data21 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data22 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data23 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data24 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data25 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data26 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data27 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data28 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data29 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data30 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data31 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data32 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data33 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data34 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data35 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data36 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data37 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data38 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data39 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Data40 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Email LIKE ? ESCAPE '\\' "
                                + $"OR Task.ContactName LIKE ? ESCAPE '\\' "
                                + $"OR Task.Description LIKE ? ESCAPE '\\' "
                                + $"OR Task.Number LIKE ? ESCAPE '\\' "
                                + $"OR Task.Phone1 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Phone2 LIKE ? ESCAPE '\\' "
                                + $"OR Task.Address LIKE ? ESCAPE '\\' "
                                + $"OR Poi.Name LIKE ? ESCAPE '\\' "
                                + $"OR Poi.Address LIKE ? ESCAPE '\\'"
                                + $");";

                            return _connection.CreateCommand(sql, baseParams).ExecuteQuery<Task>();
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure in the chosen query gives null, and FindAllForList then returns
                    // null for the whole search.
                    return null;
                }
            }
        }

        /// <summary>
        /// Un-hides every hidden task and returns the list produced by running the UPDATE through
        /// Query, or null if the statement throws.
        /// </summary>
        public List<Task> UpdateIsHiddenToFalse()
        {
            lock (locker)
            {
                List<Task> items;
                try
                {
                    items = _connection.Query<Task>("UPDATE Task SET IsHidden=0 WHERE IsHidden<>0");
                }
                catch (Exception)
                {
                    return null;
                }

                return items;
            }
        }

        /// <summary>
        /// Sets OrderInRoute on the task with this Guid. If no row matches, nothing changes; if the
        /// statement throws, the failure is swallowed and the caller is not told.
        /// </summary>
        public void UpdateOrderInRoute(Guid guid, int orderInRoute)
        {
            lock (locker)
            {
                try
                {
                    _connection.Query<Task>("UPDATE Task SET OrderInRoute = ? WHERE Guid = ?", orderInRoute, guid);
                }
                catch (Exception)
                {
                    return;
                }
            }
        }
    }
}
