using SQLite;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A group of task types, keyed by the server's id.
    /// </summary>
    public class TaskTypeCategory : ITaskTypeAndTypeCategory
    {
        [PrimaryKey]
        public long Id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }
    }
}
