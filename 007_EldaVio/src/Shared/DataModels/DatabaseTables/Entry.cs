using EldaVio.Shared.Enums;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// One entry in the history of a bid as the server reports it.
    /// </summary>
    public class Entry
    {
        public Entry(EntryType status, DateTime timeStamp, string description)
        {
            Status = status;
            TimeStamp = timeStamp;
            Description = description;
        }

        public EntryType Status { get; set; }

        public DateTime TimeStamp { get; set; }

        public string Description { get; set; }
    }
}
