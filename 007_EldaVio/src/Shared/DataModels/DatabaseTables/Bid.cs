using EldaVio.Globals;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using SQLite;
using System;
using System.Collections.Generic;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A bid offered to the employee on a work order or a task. Data1 to Data10 are the bid's own
    /// data; Data11 holds the work order (or task) number, Data12 its description and Data13 to
    /// Data52 its Data1 to Data40. The work order or task itself, the entries and the display
    /// values are [Ignore] and filled on the device.
    /// </summary>
    public class Bid
    {
        public Bid()
        {
        }

        public Bid(Guid guid, string description, DateTime expirationDate, string notes, int status, int type,
            string data1, string data2, string data3, string data4, string data5, string data6, string data7, string data8, string data9, string data10,
            string data11, string data12, string data13, string data14, string data15, string data16, string data17, string data18, string data19, string data20,
            string data21, string data22, string data23, string data24, string data25, string data26, string data27, string data28, string data29, string data30,
            string data31, string data32, string data33, string data34, string data35, string data36, string data37, string data38, string data39, string data40,
            string data41, string data42, string data43, string data44, string data45, string data46, string data47, string data48, string data49, string data50,
            string data51, string data52,
            BidFlags flags)
        {
            Guid = guid;
            Description = description;
            ExpirationDate = expirationDate;
            Notes = notes;
            Status = (BidStatus)status;
            Type = type;
            Data1 = data1; Data2 = data2; Data3 = data3; Data4 = data4; Data5 = data5;
            Data6 = data6; Data7 = data7; Data8 = data8; Data9 = data9; Data10 = data10;
            Data11 = data11; Data12 = data12; Data13 = data13; Data14 = data14; Data15 = data15;
            Data16 = data16; Data17 = data17; Data18 = data18; Data19 = data19; Data20 = data20;
            Data21 = data21; Data22 = data22; Data23 = data23; Data24 = data24; Data25 = data25;
            Data26 = data26; Data27 = data27; Data28 = data28; Data29 = data29; Data30 = data30;
            Data31 = data31; Data32 = data32; Data33 = data33; Data34 = data34; Data35 = data35;
            Data36 = data36; Data37 = data37; Data38 = data38; Data39 = data39; Data40 = data40;
            Data41 = data41; Data42 = data42; Data43 = data43; Data44 = data44; Data45 = data45;
            Data46 = data46; Data47 = data47; Data48 = data48; Data49 = data49; Data50 = data50;
            Data51 = data51; Data52 = data52;
            Flags = flags;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        public string Description { get; set; }

        public DateTime ExpirationDate { get; set; }

        public string Notes { get; set; }

        public BidStatus Status { get; set; }

        /// <summary>
        /// A BidType value as a number.
        /// </summary>
        public int Type { get; set; }

        public string Data1 { get; set; }
        public string Data2 { get; set; }
        public string Data3 { get; set; }
        public string Data4 { get; set; }
        public string Data5 { get; set; }
        public string Data6 { get; set; }
        public string Data7 { get; set; }
        public string Data8 { get; set; }
        public string Data9 { get; set; }
        public string Data10 { get; set; }
        public string Data11 { get; set; }
        public string Data12 { get; set; }
        public string Data13 { get; set; }
        public string Data14 { get; set; }
        public string Data15 { get; set; }
        public string Data16 { get; set; }
        public string Data17 { get; set; }
        public string Data18 { get; set; }
        public string Data19 { get; set; }
        public string Data20 { get; set; }
        public string Data21 { get; set; }
        public string Data22 { get; set; }
        public string Data23 { get; set; }
        public string Data24 { get; set; }
        public string Data25 { get; set; }
        public string Data26 { get; set; }
        public string Data27 { get; set; }
        public string Data28 { get; set; }
        public string Data29 { get; set; }
        public string Data30 { get; set; }
        public string Data31 { get; set; }
        public string Data32 { get; set; }
        public string Data33 { get; set; }
        public string Data34 { get; set; }
        public string Data35 { get; set; }
        public string Data36 { get; set; }
        public string Data37 { get; set; }
        public string Data38 { get; set; }
        public string Data39 { get; set; }
        public string Data40 { get; set; }
        public string Data41 { get; set; }
        public string Data42 { get; set; }
        public string Data43 { get; set; }
        public string Data44 { get; set; }
        public string Data45 { get; set; }
        public string Data46 { get; set; }
        public string Data47 { get; set; }
        public string Data48 { get; set; }
        public string Data49 { get; set; }
        public string Data50 { get; set; }
        public string Data51 { get; set; }
        public string Data52 { get; set; }

        public BidFlags Flags { get; set; }

        [Ignore]
        public WorkOrder WorkOrder { get; set; }

        [Ignore]
        public Task Task { get; set; }

        [Ignore]
        public List<Entry> Entries { get; set; }

        [Ignore]
        public string Title { get; set; }

        [Ignore]
        public string IconName { get; set; }

        [Ignore]
        public string DisplayRow1 { get; set; }

        [Ignore]
        public string DisplayRow2 { get; set; }

        [Ignore]
        public string DisplayRow3 { get; set; }

        /// <summary>
        /// True when any bit of the mask is set.
        /// </summary>
        public bool CheckFlags(BidFlags flagToCheck)
        {
            return (Flags & flagToCheck) > 0;
        }

        public string GetStatusString()
        {
            switch (Status)
            {
                case BidStatus.Won: return Strings.Won;
                case BidStatus.Pending: return Strings.Pending;
                case BidStatus.New: return Strings.New;
                case BidStatus.InProgress: return Strings.InProgress;
                case BidStatus.Closed: return Strings.Closed;
                case BidStatus.Expired: return Strings.Expired;
                case BidStatus.Canceled: return Strings.Canceled;
                case BidStatus.Rejected: return Strings.Rejected;
                case BidStatus.JobCanceled: return Strings.JobCanceled;
                case BidStatus.PendingWinnerSelection: return Strings.PendingWinnerSelection;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The title is the work order (or task) description, else the bid's own; the icon follows
        /// the status and the rows fill Config.BidDisplayRows.
        /// </summary>
        public void SetTitleAndIconNameAndDisplayRows()
        {
            Title = !string.IsNullOrEmpty(Data12) ? Data12 : Description;

            switch (Status)
            {
                case BidStatus.Won: IconName = StyleKit.Icons.Bid_Won; break;
                case BidStatus.InProgress: IconName = StyleKit.Icons.Bid_InProgress; break;
                case BidStatus.Rejected: IconName = StyleKit.Icons.Bid_Rejected; break;
                case BidStatus.Canceled:
                case BidStatus.JobCanceled:
                case BidStatus.Expired: IconName = StyleKit.Icons.Bid_Canceled; break;
                default: IconName = StyleKit.Icons.Bid_Pending; break;
            }

            var rows = Config.BidDisplayRows;
            DisplayRow1 = rows != null && rows.Count > 0 ? GetStringByToken(rows[0]) : Title;
            DisplayRow2 = rows != null && rows.Count > 1 ? GetStringByToken(rows[1]) : ExpirationDate.ToString();
            DisplayRow3 = rows != null && rows.Count > 2 ? GetStringByToken(rows[2]) : GetStatusString();
        }

        /// <summary>
        /// Replaces each [Token] the bid knows with its value; a null value removes the token.
        /// </summary>
        private string GetStringByToken(string token)
        {
            if (string.IsNullOrEmpty(token) || !token.Contains("["))
            {
                return token;
            }

            var values = new Dictionary<string, string>
            {
                { "Title", Title },
                { "Description", Description },
                { "ExpirationDate", ExpirationDate.ToShortDateString() + " " + ExpirationDate.ToShortTimeString() },
                { "Status", GetStatusString() },
                { "Notes", Notes },
                { "RelatedNumber", Data11 },
                { "RelatedDescription", Data12 },
            };
            var data = new[]
            {
                Data1, Data2, Data3, Data4, Data5, Data6, Data7, Data8, Data9, Data10
            };
            for (int i = 0; i < data.Length; i++)
            {
                values.Add($"Data{i + 1}", data[i]);
            }

            foreach (var pair in values)
            {
                token = token.Replace($"[{pair.Key}]", pair.Value ?? string.Empty);
            }

            return token;
        }
    }
}
