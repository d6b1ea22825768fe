using EldaVio.Shared.Enums;
using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A catalog item planned for a task, with the quantities allowed for the entry it belongs to.
    /// </summary>
    public class TaskItem
    {
        public TaskItem()
        {
        }

        public TaskItem(Guid guid, Guid taskGuid, Guid catalogItemGuid, EntryType entryType, string serialNumber,
            double defaultQuantity, double minQuantity, double maxQuantity, string data1, string data2, string data3,
            string data4, string data5, TaskItemFlags flags, string aggregateNumber)
        {
            Guid = guid;
            TaskGuid = taskGuid;
            CatalogItemGuid = catalogItemGuid;
            EntryType = entryType;
            SerialNumber = serialNumber;
            DefaultQuantity = defaultQuantity;
            MinQuantity = minQuantity;
            MaxQuantity = maxQuantity;
            Data1 = data1;
            Data2 = data2;
            Data3 = data3;
            Data4 = data4;
            Data5 = data5;
            Flags = flags;
            AggregateNumber = aggregateNumber;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        [Indexed]
        public Guid TaskGuid { get; set; }

        public Guid CatalogItemGuid { get; set; }

        /// <summary>
        /// The entry (close task, order ...) the item is planned for.
        /// </summary>
        public EntryType EntryType { get; set; }

        public string SerialNumber { get; set; }

        public double DefaultQuantity { get; set; }

        public double MinQuantity { get; set; }

        public double MaxQuantity { get; set; }

        public string Data1 { get; set; }

        public string Data2 { get; set; }

        public string Data3 { get; set; }

        public string Data4 { get; set; }

        public string Data5 { get; set; }

        public TaskItemFlags Flags { get; set; }

        public string AggregateNumber { get; set; }
    }
}
