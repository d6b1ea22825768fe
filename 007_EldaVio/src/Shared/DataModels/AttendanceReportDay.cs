/*
 * Bindable model of one day in an attendance report, where every setter raises PropertyChanged
 * only when the stored value changes. Pairs holds the day's start/end pairs. UpdateForMonthReport
 * drops pairs that have neither time, turns the rest into newline-joined Starts and Ends text
 * columns, and totals the hours of complete pairs. ShowAttendanceReportDayUpdatePageAsync opens an
 * update page whose binding context is this same instance, so Navigation must be assigned before
 * that call.
 */
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Pages;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace EldaVio.Shared.DataModels {
    public class AttendanceReportDay : System.ComponentModel.INotifyPropertyChanged {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public Xamarin.Forms.INavigation Navigation {
            get => navigation;
            set {
                if(object.Equals(navigation, value)) return;
                navigation = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Navigation)));
            }
        }
        private Xamarin.Forms.INavigation navigation;
        public bool IsDirty {
            get => isDirty;
            set {
                if(isDirty == value) return;
                isDirty = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(IsDirty)));
            }
        }
        private bool isDirty;
        public System.DateTime Day {
            get => day;
            set {
                // DateTime.Equals compares ticks only, so a value differing just in Kind counts as
                // unchanged and raises no notification.
                if(System.DateTime.Equals(day, value)) return;
                day = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Day)));
            }
        }
        private System.DateTime day;
        public int DayNum {
            get => dayNum;
            set {
                if(dayNum == value) return;
                dayNum = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(DayNum)));
            }
        }
        private int dayNum;
        public double TotalHours {
            get => totalHours;
            set {
                // NaN never equals itself, so assigning NaN raises PropertyChanged every time.
                if(totalHours == value) return;
                totalHours = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(TotalHours)));
            }
        }
        private double totalHours;
        public System.Collections.ObjectModel.ObservableCollection<EldaVio.DataModels.AttendanceReportStartEndPair> Pairs {
            get => pairs;
            set {
                // ObservableCollection uses reference equality here, so only swapping in another
                // collection notifies Pairs; adding or removing items does not.
                if(object.Equals(pairs, value)) return;
                pairs = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Pairs)));
            }
        }
        /// <summary>
        /// Starts as an empty collection so UpdateForMonthReport can run on a fresh day without a
        /// null check.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<EldaVio.DataModels.AttendanceReportStartEndPair> pairs = new ObservableCollection<AttendanceReportStartEndPair>();
        public List<Tuple<DateTime?, DateTime?>> PairsToSend { get => pairsToSend; set {
                if(object.Equals(pairsToSend, value)) return;
                pairsToSend = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(PairsToSend)));
            } }
        /// <summary>
        /// Starts as null until assigned.
        /// </summary>
        private List<Tuple<DateTime?, DateTime?>> pairsToSend;
        public string Starts {
            get => starts;
            set {
                if(string.Equals(starts, value, System.StringComparison.Ordinal)) return;
                starts = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Starts)));
            }
        }
        private string starts;
        public string Ends {
            get => ends;
            set {
                if(string.Equals(ends, value, System.StringComparison.Ordinal)) return;
                ends = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Ends)));
            }
        }
        private string ends;
        /// <summary>
        /// Goes through the property setter; dayNum starts at 0, so passing 0 raises nothing.
        /// </summary>
        public AttendanceReportDay(int dayNum) { DayNum = dayNum; }
        public void UpdateForMonthReport() {
            Pairs = new ObservableCollection<AttendanceReportStartEndPair>(from p in Pairs where p.Start != null || p.End != null select p);
            // A missing time becomes an empty line, keeping Starts and Ends row-aligned: pairs
            // (08:00, 12:00) and (13:00, none) give Starts "08:00\n13:00" and Ends "12:00\n".
            Starts = string.Join("\n", from pair in Pairs select pair.Start?.ToString("hh\\:mm") ?? "");
            Ends = string.Join("\n", from pair in Pairs select pair.End?.ToString("hh\\:mm") ?? "");
            // Only pairs with both times count: 08:00–12:00 plus 13:00–16:30 gives 4 + 3.5 = 7.5.
            // An end before its start adds negative hours. Math.Round uses to-even rounding at the
            // midpoint.
            TotalHours = Math.Round((from p in Pairs where p.Start != null && p.End != null select (p.End.Value - p.Start.Value).TotalHours).Sum(),2);
        }
        public async Task ShowAttendanceReportDayUpdatePageAsync() {
            var ardup = new AttendanceReportDayUpdatePage();
            // The page binds directly to this object rather than to a copy.
            ardup.BindingContext = this;
            await Navigation.PushAsyncSingle(ardup,false);
        }
    }
}
