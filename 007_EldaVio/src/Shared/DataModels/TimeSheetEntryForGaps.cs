using System;

namespace EldaVio.Shared.DataModels
{
    /// <summary>
    /// Time sheet entry model to have time sheet entries and gaps together.
    /// </summary>
    public class TimeSheetEntryForGaps
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public Guid? GuidStart { get; set; }
        public Guid? GuidEnd { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public string Contrato { get; set; }
        public string Unidade { get; set; }
        /// <summary>
        /// Requires both a TaskGuid that is set and not empty and a non-empty Id; a null TaskGuid
        /// does not qualify.
        /// </summary>
        public bool IsCaltevia => TaskGuid.HasValue && TaskGuid.Value != Guid.Empty && !string.IsNullOrEmpty(Id);
        public string FirstRowToDisplay => Code + " - " + Description;
        /// <summary>
        /// A null StartTime or EndTime gives an empty time part, so the row can end with " - ".
        /// </summary>
        public string SecondRowToDisplay => Contrato + " - " + Unidade + ", " + StartTime?.ToString("HH:mm") + " - " + EndTime?.ToString("HH:mm");
        public string CalteviaSecondRowToDisplay => StartTime?.ToString("dd/MM/yyyy HH:mm") + " - " + EndTime?.ToString("dd/MM/yyyy HH:mm");
        public bool IsReadOnly { get; set; }
        /// <summary>
        /// Throws if Code is null; "gap" in any letter case marks the row as a gap.
        /// </summary>
        public bool IsGap => Code.Equals("GAP", StringComparison.InvariantCultureIgnoreCase);
        public Guid? TaskGuid { get; set; }
    }
}
