using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EldaVio.DataModels
{
    /// <summary>
    /// One clock-in/clock-out pair of an attendance report day; either side may be missing.
    /// Pairs that came from the server cannot be edited.
    /// </summary>
    public class AttendanceReportStartEndPair : INotifyPropertyChanged
    {
        private TimeSpan? _start;
        private TimeSpan? _end;

        public event PropertyChangedEventHandler PropertyChanged;

        public DateTime Date { get; set; }
        public bool IsReadOnlyFromServer { get; set; }

        public TimeSpan? Start
        {
            get => _start;
            set
            {
                if (_start == value)
                {
                    return;
                }
                _start = value;
                OnPropertyChanged();
            }
        }

        public TimeSpan? End
        {
            get => _end;
            set
            {
                if (_end == value)
                {
                    return;
                }
                _end = value;
                OnPropertyChanged();
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
