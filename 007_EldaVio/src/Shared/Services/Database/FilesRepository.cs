/*
 * Reads File rows, which carry Data and Thumbnail blobs beside metadata keyed by file, outbox and
 * form field guids. Metadata reads name their columns so that Data is never loaded, and thumbnails
 * are added only on request. Blob reads go through private helpers that open a separate connection
 * via DbConnection.GetConnection(true), close it, then force a compacting garbage collection. The
 * public readers take the shared lock, and on failure they log and return null or zero. The three
 * transaction methods pass straight to the shared connection without the lock.
 */
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;
using SQLite;
using System;
using System.Collections.Generic;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;

namespace EldaVio.Shared.Services.Database
{
    public class FilesRepository : DBRepository<File>, IFilesRepository
    {
        public FilesRepository() { }

        public void BeginTransaction()
        {
            _connection.BeginTransaction();
        }

        public void Commit()
        {
            _connection.Commit();
        }

        public void Rollback()
        {
            _connection.Rollback();
        }

        /// <summary>
        /// Loads one file's metadata and thumbnail without Data. It returns the first match, null
        /// when there is none, and logs then returns null on failure.
        /// </summary>
        public File FindWithoutData(Guid guid)
        {
            lock (locker)
            {
                File retVal = null;
                try
                {
                    // The guid is written into the SQL in its default hyphenated text form, so it
                    // only matches Guid values stored in that same form.
                    var sqlResult = _connection.Query<File>(string.Format("SELECT ID,Guid,Type,TimeStampPictureTaken,"
                        + "LocationLatitudePictureTaken,LocationLongitudePictureTaken,Name,FormFieldGuid,OutboxGuid,"
                        + "TableRowNum,Thumbnail,AdditionalSettings,FileSize,ServerFileSize FROM File WHERE Guid='{0}'", guid));
                    if (sqlResult != null && sqlResult.Count > 0)
                    {
                        retVal = sqlResult[0];
                    }
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Exception while FindWithoutData");
                    return null;
                }

                return retVal;
            }
        }

        /// <summary>
        /// With formFieldGuid given, the query also filters on the field and the table row. Because
        /// tableRowNum defaults to -1, a call with a field but no row matches only rows whose
        /// TableRowNum is -1. Without a field, every file of the outbox is returned and tableRowNum
        /// is ignored.
        /// </summary>
        public List<File> FindAllWithoutData(Guid outboxGuid, Guid? formFieldGuid = null,
            int tableRowNum = -1, bool withThumbnails = false)
        {
            lock (locker)
            {
                List<File> retVal = null;
                try
                {
                    string columns = "ID,Guid,Type,TimeStampPictureTaken,LocationLatitudePictureTaken,LocationLongitudePictureTaken," +
                        "Name,FormFieldGuid,OutboxGuid,TableRowNum,AdditionalSettings,FileSize,ServerFileSize";
                    // Thumbnail is appended only on request, so list queries skip its blob by
                    // default.
                    if (withThumbnails)
                    {
                        columns += ",Thumbnail";
                    }

                    if (formFieldGuid != null)
                    {
                        retVal = _connection.Query<File>("SELECT " + columns + " FROM File WHERE " +
                            string.Format("OutboxGuid='{0}' AND FormFieldGuid='{1}' AND TableRowNum={2}",
                            outboxGuid, formFieldGuid, tableRowNum));
                    }
                    else
                    {
                        retVal = _connection.Query<File>(string.Format("SELECT {0} FROM File WHERE OutboxGuid='{1}'",
                            columns, outboxGuid));
                    }
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Exception while FindAllWithoutData");
                    return null;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Yields one thumbnail per file of the outbox and form field, in query order.
        /// GetThumbnails already catches and returns null, so this catch only sees errors thrown
        /// outside that helper.
        /// </summary>
        public List<byte[]> FindAllThumbnails(Guid outboxGuid, Guid formFieldGuid)
        {
            lock (locker)
            {
                try
                {
                    return GetThumbnails(outboxGuid, formFieldGuid);
                }
                catch (Exception ex)
                {
                    Logger.GetLogger()?.Error(ex, "Exception while FindAllThumbnails");
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads the Data blob of one file through GetImage; the result is null when no row matches
        /// or when the read fails.
        /// </summary>
        public byte[] GetData(Guid fileGuid)
        {
            lock (locker)
            {
                try
                {
                    return GetImage(fileGuid, "Data");
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Exception while GetData");
                    return null;
                }
            }
        }

        /// <summary>
        /// Counts a form field's files within one outbox across all table rows. A failure logs and
        /// returns 0, which reads the same as having no files.
        /// </summary>
        public int GetNumOfFiles(Guid formFieldGuid, Guid outboxItemdGuid)
        {
            lock (locker)
            {
                int retVal = default(int);

                try
                {
                    retVal = _connection.ExecuteScalar<int>(string.Format("SELECT Count(*) FROM File WHERE " +
                        "FormFieldGuid='{0}' AND OutboxGuid='{1}'", formFieldGuid, outboxItemdGuid));
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Exception while GetNumOfFiles");
                    return default(int);
                }

                return retVal;
            }
        }

        // Extended to Garbage Collect. In case of out of memory
        private byte[] GetImage(Guid fileGuid, string columnName)
        {
            // Runs with the caller already holding the lock and uses its own connection rather
            // than _connection. columnName goes straight into the SQL text, so it must name a
            // column of File; GetData passes Data.
            try
            {
                var sqliteConnection = DbConnection.GetConnection(true);
                var data = sqliteConnection.ExecuteScalar<byte[]>(string.Format("Select {0} FROM File WHERE Guid='{1}'",
                    columnName, fileGuid));
                sqliteConnection.Close();
                return data;
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Error(ex, "Exception while GetImage");
                return null;
            }
            finally
            {
                // Runs after success and failure alike. The following GC.Collect is a full
                // blocking collection, so it also compacts the large object heap where big blobs
                // live, and it then waits for finalizers. As a result every blob read pays for a
                // full collection.
                System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        private List<byte[]> GetThumbnails(Guid outboxGuid, Guid formFieldGuid)
        {
            List<byte[]> retVal = new List<byte[]>();
            try
            {
                var connection = DbConnection.GetConnection(true);
                // Only the Thumbnail column is selected, and each byte array is then copied out in
                // row order.
                List<File> files = connection.Query<File>("Select Thumbnail FROM File WHERE " +
                    String.Format("OutboxGuid = '{0}' AND FormFieldGuid = '{1}'", outboxGuid, formFieldGuid));
                connection.Close();

                files.ForEach(x => retVal.Add(x.Thumbnail));
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Error(ex, "Exception while GetThumbnails");
                return null;
            }
            finally
            {
                System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Moves one file to another outbox by its guid. Exceptions are logged and swallowed, so
        /// the caller gets no failure signal.
        /// </summary>
        public void UpdateOutboxGuid(Guid newOutboxGuid, Guid guid)
        {
            lock (locker)
            {
                try
                {
                    var rows = _connection.Execute(string.Format("UPDATE File SET OutboxGuid = '{0}' WHERE Guid = '{1}'", 
                        newOutboxGuid, guid));

                    // A count other than 1 means no row matched or the guid was duplicated; it is
                    // logged but not raised.
                    if (rows != 1)
                    {
                        Logger.GetLogger().Error("UpdateOuboxGuid updated {Rows} rows", rows);
                    }
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "In UpdateOutboxGuid");
                }
            }
        }
    }
}
