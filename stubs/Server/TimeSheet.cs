// Stands in for the back-end's time sheet service (the attendance report with gaps): a JSON POST answered from the employee's clock-in and clock-out entries.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace EldaVio.Server
{
    public partial class BackEnd
    {
        /// <summary>
        /// The employee's day (timeSheetDateAsString, yyyyMMddHHmm): each clock-in to the next
        /// clock-out is a period, and the time between two periods is a GAP row. userName and
        /// password must be those of the employee's AttendanceReportCustomization; else null.
        /// </summary>
        public string TimeSheet(string json)
        {
            var request = JsonNode.Parse(json);
            lock (Lock)
            {
                Console.WriteLine($"{DateTime.Now:HH:mm:ss} TimeSheet");
                var employee = Employee(Str(request, "employeeGuid"));
                var customization = Settings(new Device { Id = "", EmployeeGuid = Str(employee, "Guid") })["AttendanceReportCustomization"];
                if (employee == null || Str(request, "userName") != Wire.Tag(customization, "UserName") || Str(request, "password") != Wire.Tag(customization, "Password"))
                {
                    return null;
                }

                var day = DateTime.ParseExact(Str(request, "timeSheetDateAsString"), "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).Date;
                var rows = new List<Dictionary<string, object>>();
                Dictionary<string, object> period = null;
                foreach (var entry in Entries.Where(e => (e.Type == "ClockIn" || e.Type == "ClockOut") && CountsFor(e, Str(employee, "Guid"))).OrderBy(e => e.Time))
                {
                    var time = DateTimeOffset.FromUnixTimeMilliseconds(entry.Time).LocalDateTime;
                    if (time.Date != day)
                    {
                        continue;
                    }
                    if (entry.Type == "ClockIn" && period == null)
                    {
                        if (rows.Count > 0)
                        {
                            rows.Add(new Dictionary<string, object> { ["Code"] = "GAP", ["StartTime"] = rows[^1]["EndTime"], ["EndTime"] = time });
                        }
                        period = new Dictionary<string, object>
                        {
                            ["Code"] = "ATT", ["Description"] = Str(employee, "Name"), ["Contrato"] = Str(Data["Company"], "Name"),
                            ["Unidade"] = System.Net.WebUtility.HtmlDecode(Wire.Tag(entry.Payload, "AdditionalInfo")), ["GuidStart"] = entry.Guid, ["StartTime"] = time, ["IsReadOnly"] = true,
                        };
                        rows.Add(period);
                    }
                    else if (entry.Type == "ClockOut" && period != null)
                    {
                        period["GuidEnd"] = entry.Guid;
                        period["EndTime"] = time;
                        period = null;
                    }
                }
                return JsonSerializer.Serialize(rows);
            }
        }
    }
}
