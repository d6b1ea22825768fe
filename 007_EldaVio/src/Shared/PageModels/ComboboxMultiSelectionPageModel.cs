/*
 * Drives a searchable multi-select list for one form field, where each entry is a tuple of display
 * text, stored value and checked flag. The constructor checks the entries already named in the
 * field's comma-separated Value, keeps the full list and shows a copy of it. SearchCommand
 * replaces the shown copy with a filtered one. OnItemTapped flips the flag in both the shown and
 * the full list, so selections survive filtering. OkCommand writes the checked entries back into
 * the shared FormFieldToSend, pops the modal and broadcasts the field through MessagingCenter.
 */
using EldaVio.Shared.DataModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using EldaVio.Globals;
using EldaVio.Shared.Globals;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using System.Collections.Generic;

namespace EldaVio.Shared.PageModels
{
    public class ComboboxMultiSelectionPageModelX1 : BasePageModel
    {
        private ObservableCollection<Tuple<string, string, bool>> _comboboxData;

        /// <summary>
        /// Master list holding the real checked state; ComboboxData is only a view over it, rebuilt
        /// on each search.
        /// </summary>
        private readonly List<Tuple<string, string, bool>> _allComboboxData;

        private string _title;

        private readonly FormFieldToSend _ffts;
        private INavigation _navigation;
        private ICommand _searchCommand;
        private ICommand _okCommand;

        public ObservableCollection<Tuple<string, string, bool>> ComboboxData
        {
            get
            {
                return _comboboxData;
            }

            set
            {
                if (Equals(_comboboxData, value))
                    return;

                _comboboxData = value;
                RaisePropertyChanged();
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged();
            }
        }

        public ICommand SearchCommand
        {
            get
            {
                return _searchCommand ?? (_searchCommand = new Command<string>(
                    text =>
                    {
                        // Matching is a case-insensitive substring test on either display text or
                        // stored value, so text "ab" matches ("Cab","x",false); blank or
                        // whitespace text restores the full list.
                        ComboboxData = string.IsNullOrWhiteSpace(text)
                            ? new ObservableCollection<Tuple<string, string, bool>>(_allComboboxData)
                            : new ObservableCollection<Tuple<string, string, bool>>(
                                _allComboboxData.Where(x =>
                                    x.Item1.ToLower().Contains(text.ToLower()) || x.Item2.ToLower().Contains(text.ToLower())));
                    }));
            }
        }
        public ICommand OkCommand
        {
            get
            {
                return _okCommand ?? (_okCommand = new Command(() =>
                {
                    StartJob();

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        _ffts.Value = string.Join(",", _allComboboxData.Where(x => x.Item3).Select(x => x.Item1));
                        var behindvalues = _allComboboxData.Where(x => x.Item3).Select(x => x.Item2).ToList();
                        // Each stored value is quoted with inner quotes doubled, so a"b and c give
                        // "a""b","c", while Value joins the display texts unquoted.
                        behindvalues = behindvalues.Select(v => "\"" + v.Replace("\"", "\"\"") + "\"").ToList();
                        _ffts.ValueBehind = string.Join(",", behindvalues);

                        // With nothing checked, ValueBehind falls back to the SelectValue prompt
                        // and Value becomes null.
                        if (string.IsNullOrEmpty(_ffts.Value))
                        {
                            _ffts.ValueBehind = Strings.SelectValue;
                            _ffts.Value = null;
                        }

                        // The modal is popped first, and only then is the updated field sent to
                        // subscribers of Message_SelectedItem.
                        await NavigationPopModalAsync(_navigation);
                        MessagingCenter.Send(_ffts, Messages.Message_SelectedItem);
                    });
                    EndJob();

                }, () => CanPopPage()));
            }
        }

        public ComboboxMultiSelectionPageModelX1(INavigation navigation, ref FormFieldToSend ffts, IEnumerable<Tuple<string, string, bool>> comboboxData)
        {
            _navigation = navigation;
            _ffts = ffts;
            Title = ffts.Label;
            var comboboxDataList = comboboxData.ToList();
            SetPrevSelectedItems(ffts, comboboxDataList);
            _allComboboxData = comboboxDataList;
            ComboboxData = new ObservableCollection<Tuple<string, string, bool>>(this._allComboboxData);
        }

        private void SetPrevSelectedItems(FormFieldToSend ffts, List<Tuple<string, string, bool>> data)
        {
            if (string.IsNullOrEmpty(ffts.Value))
                return;

            // Each comma-separated part is matched exactly on display text and its flag is flipped
            // rather than set, so a value listed twice ends up unchecked.
            ffts.Value.Split(',').ForEach(v =>
            {
                var item = data.Find(x => x.Item1.Equals(v));
                if (item == null)
                    return;
                int index = data.IndexOf(item);
                // Tuples are immutable, so the entry is replaced at the same position.
                data[index] = new Tuple<string, string, bool>(item.Item1, item.Item2, !item.Item3);
            });
        }

        public void OnItemTapped(object selectedItem)
        {
            var item = selectedItem as Tuple<string, string, bool>;
            // Tuples compare by value, so IndexOf finds the tapped entry in each list; it must be
            // present in both, since an index of -1 would make the indexer throw.
            var comboboxIndex = ComboboxData.IndexOf(item);
            ComboboxData[comboboxIndex] = new Tuple<string, string, bool>(item.Item1, item.Item2, !item.Item3);
            var allComboboxIndex = _allComboboxData.IndexOf(item);
            _allComboboxData[allComboboxIndex] = new Tuple<string, string, bool>(item.Item1, item.Item2, !item.Item3);
        }
    }
}
