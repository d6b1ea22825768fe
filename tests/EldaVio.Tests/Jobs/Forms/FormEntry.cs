extern alias server;
using System.IO;
using System.Text.RegularExpressions;
using SkiaSharp;
using SQLite;
using server::EldaVio.Server;

namespace EldaVio.Tests.Jobs.Forms
{
    /// <summary>
    /// What a sent form holds as the server took it, and the device's view of its entries.
    /// </summary>
    public static class FormEntry
    {
        /// <summary>
        /// The value a field of the entry's form was sent with; null when it has none.
        /// </summary>
        public static string Value(Entry entry, string id)
        {
            var field = Regex.Match(entry.Payload, $@"<Id>{id}</Id>\s*<IsVisible>1</IsVisible>\s*<Value>(.*?)</Value>", RegexOptions.Singleline);
            return field.Success ? field.Groups[1].Value : null;
        }

        /// <summary>
        /// The outbox status the device holds for its entries of this type (3 = acknowledged).
        /// </summary>
        public static int OutboxStatus(string dataFolder, int entryType)
        {
            using (var database = new SQLiteConnection(Path.Combine(dataFolder, "files", "EldaVio.db")))
                return database.ExecuteScalar<int>("select Status from OutboxItem where EntryType = ?", entryType);
        }

        /// <summary>
        /// A small picture for the camera or gallery to give.
        /// </summary>
        public static string Picture(string folder, SKColor color)
        {
            var path = Path.Combine(folder, color + ".png");
            using (var bitmap = new SKBitmap(40, 30))
            {
                bitmap.Erase(color);
                using (var data = bitmap.Encode(SKEncodedImageFormat.Png, 100))
                    File.WriteAllBytes(path, data.ToArray());
            }
            return path;
        }
    }
}
