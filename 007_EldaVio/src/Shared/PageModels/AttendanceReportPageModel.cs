/*
 * Backs an attendance report screen that loads report days for a date and the chosen employee,
 * lists them, totals their hours and queues the user's edits for sending. The navigation passed to
 * the constructor is shared with every loaded day and with the employee picker, while the services
 * come from the global container. RefreshAttendanceReportList clears and refills the same
 * collection, then calls CalcTotalHours so the total matches the list. SendAttendanceRepot walks
 * every day's intervals and inserts a clock-in and a clock-out outbox item for each editable
 * bound.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Autofac;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Models;
using EldaVio.PageModels;
using EldaVio.Pages;
using EldaVio.PDFCreation;
using EldaVio.Services;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
    public class AttendanceReportPageModel : BasePageModel
    {
        //Fields --------------------------------------------------------------------------------------

        private readonly IAttendanceReportService _attendanceReportService;
        private readonly IEmployeesService _employeesService;
        private readonly IOutboxService _outboxService;
        private readonly INavigation _navigation;

        private ObservableCollection<AttendanceReportDay> _attendanceReport;

        /// <summary>
        /// Item1 is the employee id, and Guid.Empty there means no employee is chosen; the other
        /// items are not read in this class.
        /// </summary>
        private Tuple<Guid, string, bool, string> _employee;
        /// <summary>
        /// This starting value is shown only until the first refresh, when CalcTotalHours replaces
        /// it.
        /// </summary>
        private double _totaHours = 222;

        //Properties ----------------------------------------------------------------------------------

        public ObservableCollection<AttendanceReportDay> AttendanceReport
        {
            get => _attendanceReport;
            set
            {
                // Only a new instance raises the event; adding or removing days is reported by the
                // collection itself.
                if (Equals(_attendanceReport, value))
                {
                    return;
                }

                _attendanceReport = value;
                OnPropertyChanged(nameof(AttendanceReport));
            }
        }

        public Tuple<Guid, string, bool, string> Employee
        {
            get => _employee;
            set
            {
                if (Equals(_employee, value))
                {
                    return;
                }

                _employee = value;
                // IsEmployeeSelected is computed from Employee, so it has to be raised whenever
                // Employee changes.
                OnPropertyChanged(nameof(IsEmployeeSelected));
                OnPropertyChanged(nameof(Employee));
            }
        }

        /// <summary>
        /// A tuple whose id is Guid.Empty counts as no selection, just like null.
        /// </summary>
        public bool IsEmployeeSelected => Employee is not null && Employee.Item1 != Guid.Empty;

        public double TotalHours
        {
            get => _totaHours;
            set
            {
                // The comparison is exact, but CalcTotalHours rounds first, so an unchanged sum
                // raises no event.
                if(this._totaHours == value)
                {
                    return;
                }
                _totaHours = value;
                OnPropertyChanged(nameof(TotalHours));
            }

    }
    //Constructors -----------------------------------------------------------------------------------

    public AttendanceReportPageModel(INavigation navigation)
        {
            _navigation = navigation;

            // The container must be built before this constructor runs, or Resolve fails.
            _attendanceReportService = IOCContainer.Container.Resolve<IAttendanceReportService>();
            _employeesService = IOCContainer.Container.Resolve<IEmployeesService>();
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();

          
            // Later refreshes clear and refill this instance instead of replacing it, so bindings
            // keep the same collection.
            AttendanceReport = new ObservableCollection<AttendanceReportDay>();
        }
        //Methods -------------------------------------------------------------------------------------


        public void SendAttendanceRepot()
        {
                // Sends all report days
                AttendanceReport.ToList().ForEach(d =>
                {
                    // Each interval's start and end are handled separately: a pair with only a
                    // start produces only a clock-in item.
                    d.Pairs
                        .ToList() // iterate over all intervals in this particular date
                        .ForEach(p =>
                        {
                            // Intervals flagged as read-only from the server are skipped, so only
                            // the user's own times are queued.
                            if (!p.IsReadOnlyFromServer && p.Start is not null)
                            {
                                // The day's midnight plus the start offset gives the wall-clock
                                // time; a start of 08:30 yields 08:30 on that day.
                                DateTime startTime = d.Day.Date + (TimeSpan)p.Start;
                                // The three display texts come from configuration entries 0 to 2,
                                // resolved for ClockIn, and the same start time is also stored as
                                // Unix time.
                                var entry = new OutboxItem(startTime, EntryType.ClockIn,
                                                           MyUtils.GetStringAccordingToToken(Config.AttendanceSentEntryDisplayCustomization[0], null, null, EntryType.ClockIn),
                                                           MyUtils.GetStringAccordingToToken(Config.AttendanceSentEntryDisplayCustomization[1], null, null, EntryType.ClockIn),
                                                           MyUtils.GetStringAccordingToToken(Config.AttendanceSentEntryDisplayCustomization[2], null, null, EntryType.ClockIn),
                                                           "","","","",default(DateTime?),
                                                           OutboxItemStatus.ReadyToSend,
                                                           0, 0, default(string), default(Guid?),
                                                           MyUtils.ToUnixTime(startTime),
                                                           default(Guid?)
                                                          );

                        // The entry is passed by ref, and property-change notification and
                        // submission-code generation are turned off for these inserts.
                        _outboxService.Insert(ref entry, notifyPropertyChanged: false, generateSubmisionCodes: false);

                            }

                            // The same rules as for the start apply, but a ClockOut item is built
                            // from the end offset.
                            if (!p.IsReadOnlyFromServer && p.End is not null)
                            {
                                DateTime endTime = d.Day.Date + (TimeSpan)p.End;
                                var entry = new OutboxItem(endTime, EntryType.ClockOut,
                                                           MyUtils.GetStringAccordingToToken(Config.AttendanceSentEntryDisplayCustomization[0], null, null, EntryType.ClockOut),
                                                            MyUtils.GetStringAccordingToToken(Config.AttendanceSentEntryDisplayCustomization[1], null, null, EntryType.ClockOut),
                                                            MyUtils.GetStringAccordingToToken(Config.AttendanceSentEntryDisplayCustomization[2], null, null, EntryType.ClockOut),
                                                           "","","","",default(DateTime?),
                                                           OutboxItemStatus.ReadyToSend,
                                                           0, 0, default(string), default(Guid?),
                                                           MyUtils.ToUnixTime(endTime),
                                                           default(Guid?)
                                                          );
                        _outboxService.Insert(ref entry, notifyPropertyChanged: false, generateSubmisionCodes: false);
                            }
                        });


                });
            
        }

        
        /// <summary>
        /// Sums every day's TotalHours and rounds to two decimals; for example 7.333 + 8.5 =
        /// 15.833, which gives 15.83. An empty report gives 0.
        /// </summary>
        public  void CalcTotalHours()
        {
            double totalHours = 0;
            AttendanceReport.ToList().ForEach(d =>
            {
                totalHours += d.TotalHours;
            });
            TotalHours = Math.Round(totalHours, 2);
        }
        //Methods -------------------------------------------------------------------------------------

        public async Task RefreshAttendanceReportList(DateTime date)
        {

          
            MyUtils.ShowLoading(EldaVio.Globals.Strings.Loading);

            // With no employee tuple, Guid.Empty is sent, the same id as an unselected
            // placeholder.
            List<AttendanceReportDay> attendanceReportList = await _attendanceReportService.GetAttendanceReportAsync(date, Employee is null ? Guid.Empty : Employee.Item1);

            MyUtils.HideLoading();

            // The list is cleared even when the service returns null, so a failed load leaves an
            // empty report with a total of 0.
            AttendanceReport.Clear();
            if (attendanceReportList != null)
            {
                attendanceReportList.ForEach(ard =>
                {
                    // Each day gets this page's navigation so it can open pages of its own.
                    ard.Navigation = _navigation;
                    AttendanceReport.Add(ard);
                });
            }
            // Called last, after the collection is refilled, so the total covers exactly the days
            // now shown.
            CalcTotalHours();
           

        }

        public async Task OnAttendanceReportOthersClick()
        {
            MyUtils.ShowLoading(EldaVio.Globals.Strings.Loading);

            List<Tuple<Guid, string, bool, string>> employees = await _employeesService.GetEmployeesAsync();

            MyUtils.HideLoading();

            // Here a null result is reported to the user as a missing network connection, and
            // nothing is opened.
            if (employees == null)
            {
                MyUtils.Alert(EldaVio.Globals.Strings.ThisOperationRequiresNetworkConnection, EldaVio.Globals.Strings.Attention, EldaVio.Globals.Strings.OK);
                return;
            }
            // The placeholder has an empty id and is passed by ref to the picker page; this method
            // does not assign Employee.
            Tuple<Guid, string, bool, string> selectedEmployee = new(Guid.Empty, String.Empty, false, "");

            await _navigation.PushModalAsyncSingle(new EmployeesPage(employees, ref selectedEmployee, false, null, false), false);


        }

    }

}
