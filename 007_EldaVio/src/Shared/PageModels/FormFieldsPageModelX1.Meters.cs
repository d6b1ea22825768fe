using System;
using System.Linq;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Specifications;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;

namespace EldaVio.Shared.PageModels
{
    public partial class FormFieldsPageModelX1
    {
        /// <summary>
        /// The meter the entry was about, read from its meter fields: the action (reading of the
        /// current meter, a new meter, or a replacement), the meter, the new meter, and whether a
        /// reading was entered.
        /// </summary>
        private Tuple<MeterAction, string, string, bool> GetSentEntryMeter()
        {
            FormFieldToSend Field(string id) => AllFormFields.Find(f => string.Equals(f.ID, id, StringComparison.OrdinalIgnoreCase));

            var currentMeter = Field("CurrentMeter")?.Value;
            var newMeter = Field("UpdateNewMeterNumber")?.Value;
            var previousMeter = Field("PreviousMeterSaved")?.Value;

            MeterAction action;
            switch (Field("MeterAction")?.ValueBehind)
            {
                case "1":
                    action = MeterAction.New;
                    break;
                case "2":
                    action = MeterAction.Replace;
                    break;
                default:
                    action = MeterAction.Original;
                    break;
            }

            var isRead = AllFormFields.Any(f => f.ID != null && f.ID.EndsWith("ReadingID", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(f.Value));

            return action == MeterAction.Replace
                ? Tuple.Create(action, string.IsNullOrEmpty(previousMeter) ? currentMeter : previousMeter, newMeter ?? currentMeter, isRead)
                : Tuple.Create(action, currentMeter, newMeter ?? currentMeter, isRead);
        }

        /// <summary>
        /// Keeps the day of the attendance entry, so the same entry later that day asks first: one
        /// key for the single reports, one per entry type (and customer) for those that come in
        /// start and end pairs.
        /// </summary>
        private void SaveAttendanceAlertToDB(EntryType entryType)
        {
            string key;
            switch (entryType)
            {
                case EntryType.ClockIn:
                case EntryType.ClockOut:
                case EntryType.OnCallStart:
                case EntryType.OnCallEnd:
                case EntryType.TripStart:
                case EntryType.TripEnd:
                case EntryType.OfficeWorkStart:
                case EntryType.OfficeWorkEnd:
                case EntryType.BreakStart:
                case EntryType.BreakEnd:
                case EntryType.AbsentStart:
                case EntryType.AbsentEnd:
                    key = KeyValuePair.Key_AttendanceCoupleAlert + entryType + (_customerPoi != null ? _customerPoi.Guid.ToString() : "");
                    break;
                default:
                    key = KeyValuePair.Key_AttendanceSingleAlert;
                    break;
            }
            _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = key, Value = DateTime.Today.ToString() });
        }
    }
}
