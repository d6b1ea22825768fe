/*
 * Drives a step-by-step picker over a form data table: each tap records the chosen value, then the
 * rows service is asked for the values of the next level given all choices so far. A level that
 * returns exactly one value is chosen automatically. Once no values remain, the choices are joined
 * into display strings, and a key for the full choice path is fetched from the service. All of
 * these results are written into the shared FormFieldToSend, which cancelling resets.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Autofac;

using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Shared.Services;

using Xamarin.Forms;
using EldaVio.Shared.DataModels;
using System.Text;

namespace EldaVio.Shared.PageModels {
    public class FormDataTablePageModel : BasePageModel {
        private readonly List<string> _headers;
        /// <summary>
        /// Values chosen so far, in order, one per level; its count is also the index of the header
        /// shown as the current label.
        /// </summary>
        private readonly List<string> _prevSelections;
        private readonly IFormDataTableRowsService _formDataTableRowsService;
        private readonly FormFieldToSend _formFieldToSend;

        private ObservableCollection<FormDataTable> formDataTables;
        public ObservableCollection<FormDataTable> FormDataTables {
            get { return formDataTables; }
            set {
                if (Equals(formDataTables, value))
                    return;

                formDataTables = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Rebuilt as a separate collection holding the same items after every load, so later edits
        /// to FormDataTables do not change it.
        /// </summary>
        private ObservableCollection<FormDataTable> formDataTablesOrigNotFiltered;
        public ObservableCollection<FormDataTable> FormDataTablesOrigNotFiltered {
            get { return formDataTablesOrigNotFiltered; }
            set {
                if (Equals(formDataTablesOrigNotFiltered, value))
                    return;

                formDataTablesOrigNotFiltered = value;
                OnPropertyChanged();
            }
        }


        private string header;
        public string Header {
            get { return header; }
            set {
                if (string.Equals(header, value, StringComparison.Ordinal))
                    return;

                header = value;
                OnPropertyChanged();
            }
        }

        private string labelToDisplay;
        public string LabelToDisplay {
            get { return labelToDisplay; }
            set {
                if (string.Equals(labelToDisplay, value, StringComparison.Ordinal))
                    return;

                labelToDisplay = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The service is resolved first because both the header lookup (called with null
        /// selections) and the first level load depend on it; _prevSelections must exist before
        /// SetFormDataTables reads its count.
        /// </summary>
        public FormDataTablePageModel(ref FormFieldToSend ffts) {
            _formDataTableRowsService = IOCContainer.Container.Resolve<IFormDataTableRowsService>();
            _formFieldToSend = ffts;
            FormDataTables = new ObservableCollection<FormDataTable>();
            _prevSelections = new List<string>();
            _headers = _formDataTableRowsService.GetColumnData(_formFieldToSend.FormDataTableGuid, null);
            SetFormDataTables(_formFieldToSend.FormDataTableGuid);

            
        }

        private void SetFormDataTables(Guid formDataTableGuid) {

            // For headers [A, B, C]: with no selections the label is A, and with one selection it
            // is B. Once the selections reach the header count, the label keeps its last value.
            if (_prevSelections.Count < _headers.Count)
                LabelToDisplay = _prevSelections.Count == 0 ?
                                 _headers.Count == 0 ? "" : _headers[0] :
                                 _headers[_prevSelections.Count];

            // The same collection is cleared and refilled rather than replaced; null or empty
            // values from the service are skipped.
            FormDataTables.Clear();
            foreach (var item in _formDataTableRowsService.GetColumnData(formDataTableGuid, _prevSelections))
            {
                if (!string.IsNullOrEmpty(item) && !string.IsNullOrEmpty(item))
                    FormDataTables.Add(new FormDataTable(item));
            }  
            FormDataTablesOrigNotFiltered = new ObservableCollection<FormDataTable>(FormDataTables);
        }

        public void OnItemTapped(string selectedItem) {
            _prevSelections.Add(selectedItem);

            SetFormDataTables(_formFieldToSend.FormDataTableGuid);

            // Acts as an if: more than one option means the user must tap again, so nothing is
            // finalised.
            while (FormDataTables.Count > 1)
                return;

            // Repeats while a level offers a single value, appending it and loading the next
            // level.
            while (FormDataTables.Count == 1) {
                _prevSelections.Add(FormDataTables[0].Name);
                SetFormDataTables(_formFieldToSend.FormDataTableGuid);
            }

            // With selections X and Y, this builds "X-Y" for the text and "X^^^Y" for the
            // selection-boxes text.
            StringBuilder value = new StringBuilder();
            StringBuilder valueSelectionBoxes = new StringBuilder();
            foreach (var item in _prevSelections) {
                value.Append(item).Append("-");
                valueSelectionBoxes.Append(item).Append("^^^");
            }

            // remove the last '-'
            var value1 = RemoveLastCharIfNeeded(value.ToString());
            _formFieldToSend.FormDataTableText = value1;
            // The stored value is the service's key for the whole selection path, not the joined
            // text.
            _formFieldToSend.Value = _formDataTableRowsService.GetKey(_formFieldToSend.FormDataTableGuid, _prevSelections);
            var value2 = RemoveLastCharIfNeeded(valueSelectionBoxes.ToString(), "^^^");

            _formFieldToSend.FormDataTableTextSelectionBoxes = value2;
        }

        /// <summary>
        /// Clears the chosen key and restores the placeholder prompt text.
        /// </summary>
        public void OnCancelPressed() {
            _formFieldToSend.Value = null;
            _formFieldToSend.FormDataTableText = Strings.SelectValue;
        }

        private static string RemoveLastCharIfNeeded(string str) {
            if (!string.IsNullOrEmpty(str) && str.EndsWith("-"))
                return str.Substring(0, str.Length - 1);

            return str;
        }

        /// <summary>
        /// When the string ends with ch, the last three characters are cut, which matches the "^^^"
        /// separator passed in.
        /// </summary>
        private static string RemoveLastCharIfNeeded(string str, string ch) {
            if (!string.IsNullOrEmpty(str) && str.EndsWith(ch))
                return str.Substring(0, str.Length - 3);

            return str;
        }
    }
}
