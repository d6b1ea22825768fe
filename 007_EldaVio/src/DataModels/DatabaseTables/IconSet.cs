using SQLite;

namespace EldaVio.DataModels.DatabaseTables
{
    public class IconSet
    {
        public IconSet()
        {
        }

        public IconSet(long id, string name)
        {
            Id = id;
            Name = name;
        }

        [PrimaryKey]
        public long Id { get; set; }

        public string Name { get; set; }
    }
}
