/*
 * Opens the app's SQLite database file in the personal folder. By default it returns one lazily
 * created connection shared across calls; a caller can instead ask for a separate new connection.
 */
using System;
using System.IO;
using SQLite;
using EldaVio.Droid;

namespace EldaVio.Globals
{
    public static class DbConnection
    {
        private static SQLiteConnection _connection;

        public static SQLiteConnection GetConnection(bool isNewConnection = false)
        {
            string path = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                "EldaVio.db");

            if (isNewConnection == false)
            {
                // The false argument tells sqlite-net not to store DateTime values as ticks.
                return _connection ?? (_connection = new SQLiteConnection(path, false));
            }
            // This connection is not cached, so the caller owns it and must close it.
            return new SQLiteConnection(path, false);
        }
    }
}
