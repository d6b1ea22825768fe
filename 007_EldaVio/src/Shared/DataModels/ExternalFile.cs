/*
 * Carries an external file's ID, name, URL and AccessType, all set by the constructor and writable
 * afterwards.
 */
using EldaVio.Shared.Enums;

namespace EldaVio.Shared.DataModels
{
    public class ExternalFile
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string URL { get; set; }
        public AccessType AccessType { get; set; }

        public ExternalFile(string id, string name, string url, AccessType accessType)
        {
            // Arguments are stored unchanged, without checks.
            this.ID = id;
            this.Name = name;
            this.URL = url;
            this.AccessType = accessType;
        }
    }
}
