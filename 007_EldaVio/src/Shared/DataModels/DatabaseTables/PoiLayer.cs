using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A layer groups POIs; a layer with a customer number stands for that customer's sites.
    /// </summary>
    public class PoiLayer
    {
        public PoiLayer()
        {
        }

        public PoiLayer(Guid guid, string name, string customerNumber)
        {
            Guid = guid;
            Name = name;
            CustomerNumber = customerNumber;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        public string Name { get; set; }

        public string CustomerNumber { get; set; }
    }
}
