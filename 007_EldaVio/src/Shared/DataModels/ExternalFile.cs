using EldaVio.Shared.Enums;
using System.Collections.Generic;
using System.IO;

namespace EldaVio.Shared.DataModels
{
    public class ExternalFile
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string URL { get; set; }
        public AccessType AccessType { get; set; }

        /// <summary>
        /// Where copies of the file are kept on the device: the OTFiles and Download folders under
        /// external storage, by file name.
        /// </summary>
        public List<string> Paths => new List<string>
        {
            Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/OTFiles", Name),
            Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/Download", Name)
        };

        /// <summary>
        /// Values are stored as given, with no checks on null or empty input.
        /// </summary>
        public ExternalFile(string id, string name, string url, AccessType accessType)
        {
            this.ID = id;
            this.Name = name;
            this.URL = url;
            this.AccessType = accessType;
        }
    }
}
