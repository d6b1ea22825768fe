/*
 * Shows a multi-select list for a form field: the constructor turns the field's parsed items into
 * unchecked (value, text) tuples and passes them, with the field by reference, to a page model
 * used as binding context. Taps go to the model, back runs its OK command, and leaving the parent
 * triggers the model's pop handling once.
 */
using System;
using System.Collections.Generic;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComboboxMultiSelectionPageX1
    {
        private bool _pagePopped;

        private ComboboxMultiSelectionPageModelX1 PageModel { get; }

        public ComboboxMultiSelectionPageX1(ref FormFieldToSend ffts)
        {
            this.InitializeComponent();

            var items = new List<Tuple<string, string, bool>>();

            for (int i = 0; i < ffts.ItemsParsed.Length; i++)
            {
                string text = ffts.ItemsParsed[i];
                // Without ValuesParsed, each item's text doubles as its value; otherwise
                // ValuesParsed must be at least as long as ItemsParsed.
                string value = ffts.ValuesParsed == null
                    ? ffts.ItemsParsed[i]
                    : ffts.ValuesParsed[i];

                items.Add(new Tuple<string, string, bool>(value, text, false));
            }

            PageModel = new ComboboxMultiSelectionPageModelX1(this.Navigation, ref ffts, items);
            BindingContext = PageModel;
        }

        private void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            PageModel.OnItemTapped(e.Item);

            // Clearing the selection lets the same row be tapped again.
            ListView.SelectedItem = null;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true suppresses the default back navigation.
            PageModel.OkCommand.Execute(null);

            return true;
        }

        private void OnPopped()
        {
            // Repeated pops are logged and ignored, so the model's OnPopped runs at most once.
            if (_pagePopped)
            {
                Globals.Logger.GetLogger().Error<ComboboxMultiSelectionPageX1>(
                    "double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }

            _pagePopped = true;

            if (PageModel != null)
            {
                PageModel.OnPopped();
            }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            if (this.Parent == null)
            {
                OnPopped();
            }
        }
    }
}
