using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// The category a form is listed under.
    /// </summary>
    public class FormCategory
    {
        public FormCategory()
        {
        }

        public FormCategory(Guid guid, string name)
        {
            Guid = guid;
            Name = name;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        public string Name { get; set; }
    }
}
