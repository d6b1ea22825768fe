using System;
using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.DataModels
{
    /// <summary>
    /// A past visit at the customer of a task, as listed by the server. TaskGuid names the task
    /// whose detailed entry report can be downloaded for the visit.
    /// </summary>
    public class CustomerVisit
    {
        public Guid TaskGuid { get; set; }
        public string TaskNumber { get; set; }
        public DateTime StartDate { get; set; }
        public string ResourceName { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public TaskType TaskType { get; set; }
    }
}
