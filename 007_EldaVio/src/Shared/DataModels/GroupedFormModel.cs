/*
 * Groups Form records in an observable collection under a Name, so bound views see item changes
 * and renames of one IFormDisplayable group.
 */
using EldaVio.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace EldaVio.Shared.DataModels
{
    public class GroupedFormModel : ObservableCollection<DatabaseTables.Forms.Form>, IFormDisplayable
    {
        string _name;

        public string Name
        {
            get { return _name; }
            set
            {
                // String.Equals here is ordinal, so a case-only rename still raises
                // PropertyChanged, while an equal value raises nothing.
                if (!System.String.Equals(_name, value))
                {
                    _name = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
                }
            }
        }
    }
}
