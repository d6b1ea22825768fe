/*
 * Backs a modal page listing the items chosen for one form field, which keeps them as
 * newline-separated display text and comma-separated values on a FormFieldToSend shared with other
 * pages. ParseDataTableItems must run before items are tapped, so that list positions match text
 * lines. Deleting an item removes the same position from the list, the text and the values. Add
 * opens a page on the same field object, and OK closes this page and broadcasts the field.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using EldaVio.Pages;
using EldaVio.PageModels;
using EldaVio.Shared.PageModels;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
    public class DataTableMultiSelectionPageModelX1 : BasePageModel
    {
        private string _title;
        public string Title { get => this._title; set => SetProperty(ref this._title, value); }

        private ObservableCollection<string> _selectedDataTableItems;
        public ObservableCollection<string> SelectedDataTableItems { get => this._selectedDataTableItems; set => SetProperty(ref this._selectedDataTableItems, value); }

        private FormFieldToSend _ffts;

        private readonly INavigation _navigation;

        public DataTableMultiSelectionPageModelX1(INavigation navigation, ref FormFieldToSend ffts)
        {
            this._navigation = navigation;
            this._ffts = ffts;
            Title = ffts.Label;
        }

        ICommand _okCommand;
        public ICommand OkCommand => this._okCommand ?? (this._okCommand = new Command(async () =>
        {
            StartJob();
            // A null Value means nothing is chosen, so the prompt text replaces the display text
            // before listeners receive the field.
            if (_ffts.Value == null)
                _ffts.FormDataTableText = Strings.SelectValue;
            await NavigationPopModalAsync(this._navigation);
            // Sent only after the modal pop completes.
            MessagingCenter.Send(_ffts, Messages.Message_AfterDataTableSelected);

            EndJob();
        }, () => { return CanPopPage(); }));

        ICommand _addCommand;
        public ICommand AddCommand => this._addCommand ?? (this._addCommand = new Command(async () =>
        {
            await this._navigation.PushModalAsyncSingle(new FormDataTablePage(ref this._ffts), false);
        }));


        public void ParseDataTableItems()
        {
            // Empty text still yields one empty entry, because Split returns a single element.
            SelectedDataTableItems = new ObservableCollection<string>(_ffts.FormDataTableText.Split('\n'));
        }

        public void OnItemTapped(string item)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var shouldRemove = await MyUtils.ConfirmAsync(string.Format(Strings.AreYouSureYouWantToDelete, item), Strings.Attention, Strings.Yes, Strings.No);
                if (!shouldRemove)
                    return;

                // IndexOf returns the first match, so with duplicate labels the earliest copy is
                // removed.
                int ndx = SelectedDataTableItems.IndexOf(item); 
                SelectedDataTableItems.RemoveAt(ndx);
                var textSplit = _ffts.FormDataTableText.Split('\n').ToList();
                textSplit.RemoveAt(ndx);
                _ffts.FormDataTableText =
                    textSplit.Count == 0 ? "" : string.Join("\n", textSplit);

                // With text "A\nB" and value "1,2", tapping B leaves "A" and "1"; a value list
                // shorter than the index is left unchanged.
                var valueSplit = _ffts.Value?.Split(',').ToList();
                if (valueSplit != null && ndx < valueSplit.Count)
                    valueSplit.RemoveAt(ndx);
                // Once no text lines remain, or there was no value, Value becomes null.
                _ffts.Value = textSplit.Count == 0 || valueSplit == null ? null : string.Join(",", valueSplit);
            });
        }
    }
}
