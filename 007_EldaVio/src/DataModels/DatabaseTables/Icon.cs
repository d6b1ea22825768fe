using SQLite;

namespace EldaVio.DataModels.DatabaseTables
{
    /// <summary>
    /// An SVG icon of an icon set, used for map pins and form fields.
    /// </summary>
    public class Icon
    {
        public Icon()
        {
        }

        public Icon(long id, string code, string svg, long iconSetId)
        {
            ID = id;
            Code = code;
            Svg = svg;
            IconSetId = iconSetId;
        }

        [PrimaryKey]
        public long ID { get; set; }

        public string Code { get; set; }

        public string Svg { get; set; }

        /// <summary>
        /// -1 when the icon belongs to no set.
        /// </summary>
        [Indexed]
        public long IconSetId { get; set; }
    }
}
