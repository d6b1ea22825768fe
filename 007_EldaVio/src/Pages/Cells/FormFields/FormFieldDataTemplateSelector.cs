/*
 * Chooses the cell layout a form field list uses for each item, based on the field's type and, for
 * combo box and date-time fields, its sub-type. The constructor builds each template once from
 * resource dictionary classes and stores it in a read-only field. OnSelectTemplate then only maps
 * a FormFieldToSend to one of those stored instances. Repeated calls for fields of one kind
 * therefore return the identical template object. Items that are not FormFieldToSend get no
 * template, and field types without their own case fall back to the default template.
 */
using System;
using System.Linq;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace EldaVio.Pages.Cells.FormFields
{
    public partial class FormFieldDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// One stored template per layout. Each is assigned in the constructor and never
        /// reassigned, so selection only picks among existing objects.
        /// </summary>
        private readonly DataTemplate _labelDataTemplate;
        private readonly DataTemplate _headerDataTemplate;
        private readonly DataTemplate _separatorDataTemplate;
        /// <summary>
        /// Single-line counterpart of the multiline template. TextBox and Number fields choose
        /// between the two by their IsMultiLine flag.
        /// </summary>
        private readonly DataTemplate _textBoxDataTemplate;
        private readonly DataTemplate _textBoxMultilineDataTemplate;
        private readonly DataTemplate _signatureDataTemplate;
        private readonly DataTemplate _picturesDataTemplate;
        private readonly DataTemplate _barcodeDataTemplate;
        /// <summary>
        /// Plain combo box layout, used for each ComboBox sub-type not routed to the button-style
        /// variant.
        /// </summary>
        private readonly DataTemplate _comboboxDataTemplate;
        /// <summary>
        /// Shared by eight ComboBox sub-types and by FileSelection fields, so a change to this
        /// layout affects both field types.
        /// </summary>
        private readonly DataTemplate _comboboxButtonDataTemplate;
        /// <summary>
        /// Date-time fields resolve to one of these three layouts by their sub-type value; see
        /// OnSelectTemplate.
        /// </summary>
        private readonly DataTemplate _timeDataTemplate;
        private readonly DataTemplate _dateDataTemplate;
        private readonly DataTemplate _dateTimeDataTemplate;
        private readonly DataTemplate _checkboxDataTemplate;
        private readonly DataTemplate _tableDataTemplate;
        private readonly DataTemplate _staticTableDataTemplate;
        private readonly DataTemplate _linkedSelectionBoxesDataTemplate;
        private readonly DataTemplate _currentLocationDataTemplate;
        private readonly DataTemplate _buttonDataTemplate;
        private readonly DataTemplate _webServiceDataTemplate;
        private readonly DataTemplate _radioButtonsDataTemplate;
        private readonly DataTemplate _creditCardDetailsDataTemplate;
        /// <summary>
        /// Fallback for any FormFieldType value that has no case of its own in the selection
        /// switch.
        /// </summary>
        private readonly DataTemplate _defaultDataTemplate;
        private readonly DataTemplate _formFieldSummaryTableDataTemplate;
        
        private string fieldInEditId;
        
        public OutboxItem OutboxItem { get; set; }

        /// <summary>
        /// Each template class is instantiated and enumerated as key/value pairs, and the entry
        /// whose key equals the class's own name is taken as its template. If no key matches,
        /// FirstOrDefault yields a default pair whose Value is null. The as cast also turns a value
        /// that is not a DataTemplate into null. In either case the field ends up null without an
        /// exception, and selection later returns null for that kind.
        /// </summary>
        public FormFieldDataTemplateSelector()
        {
            // For example, FormFieldHeaderDataTemplate must expose its template under the key
            // "FormFieldHeaderDataTemplate". Because nameof follows the class name, renaming the
            // class without renaming that key leaves _headerDataTemplate null.
            _headerDataTemplate = new FormFieldHeaderDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldHeaderDataTemplate)).Value as DataTemplate;
            _labelDataTemplate = new FormFieldLabelDataTemplate()
                .FirstOrDefault(r => r.Key == nameof(FormFieldLabelDataTemplate)).Value as DataTemplate;
            _textBoxDataTemplate = new FormFieldTextBoxDataTemplate()
                .FirstOrDefault(r => r.Key == nameof(FormFieldTextBoxDataTemplate)).Value as DataTemplate;
            _comboboxButtonDataTemplate = new FormFieldComboboxButtonDataTemplate()
                .FirstOrDefault(r => r.Key == nameof(FormFieldComboboxButtonDataTemplate)).Value as DataTemplate;
            _barcodeDataTemplate = new FormFieldBarcodeDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldBarcodeDataTemplate)).Value as DataTemplate;
            _currentLocationDataTemplate = new FormFieldCurrentLocationDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldCurrentLocationDataTemplate)).Value as DataTemplate;
            _buttonDataTemplate = new FormFieldButtonDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldButtonDataTemplate)).Value as DataTemplate;
            _checkboxDataTemplate = new FormFieldCheckboxDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldCheckboxDataTemplate)).Value as DataTemplate;
            _comboboxDataTemplate = new FormFieldComboboxDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldComboboxDataTemplate)).Value as DataTemplate;
            _dateDataTemplate = new FormFieldDateDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldDateDataTemplate)).Value as DataTemplate;
            _dateTimeDataTemplate = new FormFieldDateTimeDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldDateTimeDataTemplate)).Value as DataTemplate;
            _defaultDataTemplate = new FormFieldDefaultDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldDefaultDataTemplate)).Value as DataTemplate;
            _signatureDataTemplate = new FormFieldSignatureDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldSignatureDataTemplate)).Value as DataTemplate;
            _tableDataTemplate = new FormFieldTableDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldTableDataTemplate)).Value as DataTemplate;
            // String == is an exact, case-sensitive comparison, so the key must use this class's
            // spelling, with a lower-case b in Textbox, even though the field name spells it
            // TextBox.
            _textBoxMultilineDataTemplate = new FormFieldTextboxMultilineDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldTextboxMultilineDataTemplate)).Value as DataTemplate;
            _timeDataTemplate = new FormFieldTimeDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldTimeDataTemplate)).Value as DataTemplate;
            _linkedSelectionBoxesDataTemplate = new FormFieldLinkedSelectionBoxesDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldLinkedSelectionBoxesDataTemplate)).Value as DataTemplate;
            _picturesDataTemplate = new FormFieldPicturesDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldPicturesDataTemplate)).Value as DataTemplate;
            _radioButtonsDataTemplate = new FormFieldRadioButtonsDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldRadioButtonsDataTemplate)).Value as DataTemplate;
            _separatorDataTemplate = new FormFieldSeparatorDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldSeparatorDataTemplate)).Value as DataTemplate;
            _staticTableDataTemplate = new FormFieldStaticTableDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldStaticTableDataTemplate)).Value as DataTemplate;
            _creditCardDetailsDataTemplate = new FormFieldCreditCardDetailsDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldCreditCardDetailsDataTemplate)).Value as DataTemplate;
            _webServiceDataTemplate = new FormFieldWebServiceDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldWebServiceDataTemplate)).Value as DataTemplate;
            _formFieldSummaryTableDataTemplate = new FormFieldSummaryTableDataTemplate().FirstOrDefault(r => r.Key == nameof(FormFieldSummaryTableDataTemplate)).Value as DataTemplate;
        }

        /// <summary>
        /// Called for each list item. Only the item is inspected; the container argument is not
        /// used.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object currObject, BindableObject container)
        {
            // Anything other than a FormFieldToSend, including a null item, yields no template.
            if (currObject is not FormFieldToSend ffts)
                return null;

            // Number fields reuse the text box layouts, choosing multiline or single-line by
            // IsMultiLine. For ComboBox, the eight listed sub-type values route to the
            // button-style template and all other values to the plain combo box.
            return ffts.Type switch
            {
                FormFieldType.Label => _labelDataTemplate,
                FormFieldType.Header => _headerDataTemplate,
                FormFieldType.Separator => _separatorDataTemplate,
                FormFieldType.TextBox => ffts.IsMultiLine ? _textBoxMultilineDataTemplate : _textBoxDataTemplate,
                FormFieldType.Number => ffts.IsMultiLine ? _textBoxMultilineDataTemplate : _textBoxDataTemplate,
                FormFieldType.Signature => _signatureDataTemplate,
                FormFieldType.Pictures => _picturesDataTemplate,
                FormFieldType.Barcode => _barcodeDataTemplate,
                FormFieldType.ComboBox => ffts.SubTypeAsEnum switch
                {
                    FormFieldSubType.TextboxSubType_Email or 
                        FormFieldSubType.TextboxSubType_DigitsOnly or 
                        FormFieldSubType.ComboboxSubType_DistributionCenter or 
                        FormFieldSubType.ComboboxSubType_CatalogItem or
                        FormFieldSubType.ComboboxSubType_AutoCompleteTextbox or 
                        FormFieldSubType.ComboboxSubType_AutoCompleteTextboxAllowCustomText or 
                        FormFieldSubType.ComboboxSubType_TaskType or 
                        FormFieldSubType.ComboboxSubType_TaskItem => _comboboxButtonDataTemplate,
                    _ => _comboboxDataTemplate
                },
                 FormFieldType.DateTime => ffts.SubTypeAsEnum switch
                {
                    FormFieldSubType.TextboxSubType_Email => _dateDataTemplate,
                    FormFieldSubType.TextboxSubType_DigitsOnly => _timeDataTemplate,
                    _ =>_dateTimeDataTemplate                      
                }, 
                
                FormFieldType.CheckBox => _checkboxDataTemplate,
                FormFieldType.Table => _tableDataTemplate,
                FormFieldType.StaticTable => _staticTableDataTemplate,
                FormFieldType.LinkedSelectionBoxes => _linkedSelectionBoxesDataTemplate,
                FormFieldType.CurrentLocation => _currentLocationDataTemplate,
                FormFieldType.Button => _buttonDataTemplate,
                FormFieldType.FileSelection => _comboboxButtonDataTemplate,
                FormFieldType.WebServiceCall => _webServiceDataTemplate,
                FormFieldType.RadioButtons => _radioButtonsDataTemplate,
                FormFieldType.CreditCardDetails => _creditCardDetailsDataTemplate,
                _ => _defaultDataTemplate
            };
        }
    }
}
