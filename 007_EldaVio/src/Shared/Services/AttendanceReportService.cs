/*
 * Requests one calendar month of clock-in and clock-out entries, optionally for a single employee,
 * and lays them out as per-day attendance reports. The request result also drives
 * Config.IsOfflineMode: a null response sets it and any response clears it. The parser keeps clock
 * events in document order and pairs them into start/end tuples, where either side may be missing.
 * It builds one AttendanceReportDay for each day of the month and attaches every pair to the day
 * of its start, or of its end when there is no start. Any exception during parsing is logged and
 * the whole result becomes null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Linq;
using Autofac;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Network;

namespace EldaVio.Shared.Services
{
    public class AttendanceReportService : IAttendanceReportService
    {
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;

        public AttendanceReportService()
        {
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
        }

        public async Task<List<AttendanceReportDay>> GetAttendanceReportAsync(DateTime date, Guid employeeGuid)
        {
            // Both bounds use ddMMyyyy; for a 30-day month, FromDate is "01" plus MMyyyy and
            // ToDate is "30" plus the same MMyyyy.
            var additionalContent = $"<FromDate>01{date:MMyyyy}</FromDate><ToDate>{DateTime.DaysInMonth(date.Year, date.Month)}{date:MMyyyy}</ToDate>";
            // Guid.Empty means no employee filter, so the tag is omitted entirely.
            if (employeeGuid != Guid.Empty)
            {
                additionalContent += $"<EmployeeGuid>{employeeGuid}</EmployeeGuid>";
            }
            
            var response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestAttendanceLog, additionalContent: additionalContent);

            if (response == null)
            {
                Config.IsOfflineMode = true;
                return null;
            }

            if (Config.IsOfflineMode)
            {
                Config.IsOfflineMode = false;
            }
            
            // The requested date is passed on so the day grid matches the month that was asked
            // for.
            return await ParseAttendanceReport(MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data")), date);
        }

        private async Task<List<AttendanceReportDay>> ParseAttendanceReport(string response, DateTime date)
        {
            // Stays null when anything inside the task throws, which the caller sees as a failed
            // report.
            List<AttendanceReportDay> retVal = null;

            var tempAttendanceReportsPairs = new List<Tuple<DateTime?, DateTime?>>();

            await Task.Run(() =>
            {
                try
                {
                    var times = new List<Tuple<EntryType, DateTime>>();
                    Tuple<DateTime?, DateTime?> lastReport = null;

                    var doc = XDocument.Parse(response);

                    doc.StripNamespace();

                    foreach (var entry in doc.Descendants("Entry"))
                    {
                        // Unrecognised type names fall back to default(EntryType) and are kept
                        // only if that value is ClockIn or ClockOut.
                        var entryType = Enum.TryParse(entry.ElementValueOrEmptyString("Type"), out EntryType entryTypeParsed) ? entryTypeParsed : default(EntryType);

                        if (entryType == EntryType.ClockIn || entryType == EntryType.ClockOut)
                        {
                            // ParseExact throws on any timestamp not in ddMMyyyyHHmm form, which
                            // discards the entire report through the catch below.
                            var entryTs = DateTime.ParseExact(entry.ElementValueOrEmptyString("TimeStamp"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
                            times.Add(Tuple.Create(entryType, entryTs));
                        }
                    }

                    // Pairing relies on the entries arriving in chronological order; nothing here
                    // sorts them.
                    foreach (var time in times)
                    {
                        switch (time.Item1)
                        {
                            case EntryType.ClockIn:
                                // A second ClockIn while one is still open saves the earlier one
                                // as a start-only pair.
                                if (lastReport != null)
                                {
                                    tempAttendanceReportsPairs.Add(lastReport);
                                }

                                lastReport = Tuple.Create((DateTime?)time.Item2, (DateTime?)null);
                                break;
                            case EntryType.ClockOut:
                                if (lastReport != null)
                                {
                                    // When the ClockOut falls on another day of the month, the
                                    // open start is saved alone and the end goes into its own
                                    // pair; in at 22:00 on day 5 and out at 06:00 on day 6 give
                                    // (22:00, none) on day 5 and (none, 06:00) on day 6.
                                    if (lastReport.Item1.HasValue && time.Item2.Day != lastReport.Item1.Value.Day)
                                    {
                                        tempAttendanceReportsPairs.Add(lastReport);
                                        lastReport = Tuple.Create((DateTime?)null, (DateTime?)time.Item2);
                                    }
                                    
                                    // After the split above, lastReport.Item1 is null, so this
                                    // adds the end-only pair; otherwise it adds the full start/end
                                    // pair.
                                    tempAttendanceReportsPairs.Add(Tuple.Create(lastReport.Item1, (DateTime?)time.Item2));
                                }
                                else
                                {
                                    // A ClockOut with no open ClockIn becomes an end-only pair.
                                    tempAttendanceReportsPairs.Add(Tuple.Create((DateTime?)null, (DateTime?)time.Item2));
                                }

                                lastReport = null;
                                break;
                        }
                    }

                    // A trailing ClockIn with no matching ClockOut is kept as a start-only pair.
                    if (lastReport != null)
                    {
                        tempAttendanceReportsPairs.Add(lastReport);
                    }

                    var daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);

                    retVal = new List<AttendanceReportDay>();

                    // The list index equals day minus one, which the placement below depends on.
                    for (var i = 0; i < daysInMonth; i++)
                    {
                        retVal.Add(new AttendanceReportDay(i + 1){Day = new DateTime(date.Year, date.Month, i + 1)});
                    }

                    foreach (var tempAttendanceReportsPair in tempAttendanceReportsPairs)
                    {
                        // Every pair built above has at least one side set, so Item2.Value is only
                        // reached when Item1 is null and Item2 holds a value.
                        var day = (tempAttendanceReportsPair.Item1 ?? tempAttendanceReportsPair.Item2.Value).Day;

                        retVal[day - 1].Pairs.Add(new AttendanceReportStartEndPair
                        {
                            Start = tempAttendanceReportsPair.Item1?.TimeOfDay,
                            End = tempAttendanceReportsPair.Item2?.TimeOfDay,
                            IsReadOnlyFromServer = true,
                            Date = (tempAttendanceReportsPair.Item1 ?? tempAttendanceReportsPair.Item2).Value
                        });
                        
                        // Day totals are recomputed after each added pair, so the day is current
                        // once the loop ends.
                        retVal[day - 1].UpdateForMonthReport();
                    }

                }
                catch (Exception e)
                {
                    // The raw response text is logged alongside the exception.
                    Logger.GetLogger().Error(e, "Error parsing attendace report response {Response}", response);
                    retVal = null;
                }
            });

            return retVal;
        }
    }
}
