using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// An entry made on the device and queued for the server. Saved forms stay InProgress; entries
    /// to send are ReadyToSend, then Sent, and AckFromServer once the server acknowledges
    /// GuidForServer. DisplayRow1 to DisplayRow3 are what the sent-entries list shows.
    /// </summary>
    public class OutboxItem
    {
        public OutboxItem()
        {
        }

        /// <summary>
        /// Each new item gets its own Guid and GuidForServer. gpsTimeStamp, when given, is the time
        /// of the entry's location fix in milliseconds since the epoch.
        /// </summary>
        public OutboxItem(DateTime appTime, EntryType entryType, string displayRow1, string displayRow2,
            string displayRow3, string data, string name = "", string customerName = "", string taskNum = "",
            DateTime? sentTime = null, OutboxItemStatus status = OutboxItemStatus.ReadyToSend, double latitude = 0,
            double longitude = 0, string bidGuid = null, Guid? lastSelectedFormFieldGuid = null,
            long gpsTimeStamp = 0, Guid? formGuid = null)
        {
            Guid = Guid.NewGuid();
            GuidForServer = Guid.NewGuid();
            AppTime = MyUtils.ToUnixTime(appTime);
            EntryType = entryType;
            DisplayRow1 = displayRow1;
            DisplayRow2 = displayRow2;
            DisplayRow3 = displayRow3;
            Data = data;
            Name = name;
            CustomerName = customerName;
            // An entry without a task has an empty task number.
            TaskNum = taskNum ?? "";
            SentTime = sentTime;
            Status = status;
            Latitude = latitude;
            Longitude = longitude;
            HasLocation = latitude != 0 && longitude != 0;
            BidGuid = bidGuid;
            LastSelectedFormFieldGuid = lastSelectedFormFieldGuid ?? Guid.Empty;
            GPSTimeStamp = gpsTimeStamp == 0 ? (long?)null : gpsTimeStamp;
            FormGuid = formGuid ?? Guid.Empty;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        /// <summary>
        /// Sent with the entry; the server's acknowledgement names it.
        /// </summary>
        [Indexed]
        public Guid GuidForServer { get; set; }

        /// <summary>
        /// When the entry was made, in milliseconds since the epoch.
        /// </summary>
        public long AppTime { get; set; }

        public EntryType EntryType { get; set; }

        public string DisplayRow1 { get; set; }

        public string DisplayRow2 { get; set; }

        public string DisplayRow3 { get; set; }

        /// <summary>
        /// The entry's payload as sent to the server.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// The name of the entry's form, if any.
        /// </summary>
        public string Name { get; set; }

        public string CustomerName { get; set; }

        [Indexed]
        public string TaskNum { get; set; }

        /// <summary>
        /// The Guid of the entry's task; Guid.Empty when the entry has none.
        /// </summary>
        public Guid TaskGuid { get; set; }

        public DateTime? SentTime { get; set; }

        public OutboxItemStatus Status { get; set; }

        public string BidGuid { get; set; }

        /// <summary>
        /// The form field the user was on when a form was saved, to reopen it there.
        /// </summary>
        public Guid LastSelectedFormFieldGuid { get; set; }

        public Guid FormGuid { get; set; }

        public LocationType LocationType { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Heading { get; set; }

        public double Speed { get; set; }

        /// <summary>
        /// The time of the location fix in milliseconds since the epoch; null without one.
        /// </summary>
        public long? GPSTimeStamp { get; set; }

        public bool HasLocation { get; set; }

        /// <summary>
        /// The icon of the sent-entries list: acknowledged, sent or waiting.
        /// </summary>
        [Ignore]
        public string IconName
        {
            get
            {
                switch (Status)
                {
                    case OutboxItemStatus.AckFromServer: return StyleKit.Icons.Checkmark;
                    case OutboxItemStatus.Sent: return StyleKit.Icons.Send;
                    default: return StyleKit.Icons.TaskClock;
                }
            }
        }

        /// <summary>
        /// Takes the location the entry is sent with and the app time it was made at. The fix time
        /// is kept in milliseconds since 1970-01-01 as the request line counts it (Location.TimeStamp
        /// as it stands); a missing heading or speed is kept as 0.
        /// </summary>
        public void UpdateLocation(DateTime gpsTimeStamp, LocationType locationType, double latitude, double longitude,
            double? heading, double? speed, long appTime, bool hasLocation)
        {
            GPSTimeStamp = (long)(gpsTimeStamp - new DateTime(1970, 1, 1)).TotalMilliseconds;
            LocationType = locationType;
            Latitude = latitude;
            Longitude = longitude;
            Heading = heading ?? 0;
            Speed = speed ?? 0;
            AppTime = appTime;
            HasLocation = hasLocation;
        }
    }
}
