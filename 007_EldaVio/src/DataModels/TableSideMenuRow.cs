using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EldaVio.DataModels
{
    /// <summary>
    /// A row of a table field in the side menu of the table page; the selected row is
    /// highlighted.
    /// </summary>
    public class TableSideMenuRow : INotifyPropertyChanged
    {
        private string _rowDisplayText;
        private string _rowDisplayNumber;
        private bool _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public int RowNumber { get; set; }

        public string RowDisplayText
        {
            get => _rowDisplayText;
            set
            {
                if (string.Equals(_rowDisplayText, value))
                {
                    return;
                }
                _rowDisplayText = value;
                OnPropertyChanged();
            }
        }

        public string RowDisplayNumber
        {
            get => _rowDisplayNumber;
            set
            {
                if (string.Equals(_rowDisplayNumber, value))
                {
                    return;
                }
                _rowDisplayNumber = value;
                OnPropertyChanged();
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                OnPropertyChanged();
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
