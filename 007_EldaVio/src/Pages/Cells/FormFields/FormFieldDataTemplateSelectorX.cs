/*
 * Chooses the Xamarin.Forms DataTemplate used to show each form field in a list, mostly by the
 * field's Type and, for ComboBox and DateTime fields, also by its subtype and flags. Each public
 * property holds the template for one kind of field, and several field types share a template. The
 * properties are read when a template is selected, so a property that was never set makes this
 * selector return null for every field type mapped to it. Items that are not FormFieldToSend get
 * no template, and any type with no case of its own falls to DefaultDataTemplate.
 */
using EldaVio.Shared;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells.FormFields
{
    public class FormFieldDataTemplateSelectorX : DataTemplateSelector
    {
        public DataTemplate LabelDataTemplate { get; set; }
        public DataTemplate HeaderDataTemplate { get; set; }
        public DataTemplate SeparatorDataTemplate { get; set; }
        public DataTemplate TextBoxDataTemplate { get; set; }
        public DataTemplate TextBoxMultilineDataTemplate { get; set; }
        public DataTemplate SignatureDataTemplate { get; set; }
        public DataTemplate PicturesDataTemplate { get; set; }
        public DataTemplate BarcodeDataTemplate { get; set; }
        public DataTemplate ComboboxDataTemplate { get; set; }
        public DataTemplate ComboboxButtonDataTemplate { get; set; }
        public DataTemplate TimeDataTemplate { get; set; }
        public DataTemplate DateDataTemplate { get; set; }
        public DataTemplate DateTimeDataTemplate { get; set; }
        public DataTemplate CheckboxDataTemplate { get; set; }
        public DataTemplate TableDataTemplate { get; set; }
        public DataTemplate StaticTableDataTemplate { get; set; }
        public DataTemplate LinkedSelectionBoxesDataTemplate { get; set; }
        public DataTemplate CurrentLocationDataTemplate { get; set; }
        public DataTemplate ButtonDataTemplate { get; set; }
        public DataTemplate WebServiceDataTemplate { get; set; }
        public DataTemplate SequentialNumberDataTemplate { get; set; }
        public DataTemplate RadioButtonsDataTemplate { get; set; }
        public DataTemplate CreditCardDetailsDataTemplate { get; set; }
        public DataTemplate SummaryTableDataTemplate { get; set; }
        /// <summary>
        /// Used only for field types that no case in OnSelectTemplate matches, so a newly added
        /// FormFieldType shows with this template until a case is written for it.
        /// </summary>
        public DataTemplate DefaultDataTemplate { get; set; }

        /// <summary>
        /// Xamarin.Forms calls this for each bound item. The result depends only on the item, and
        /// the container argument is not read.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object currObject, BindableObject container)
        {
            var item = currObject as FormFieldToSend;
            // A null item, or an object of any other class, makes the cast give null, and null is
            // returned as the template.
            if (item == null)
            {
                return null;
            }
            switch (item.Type)
            {
                case FormFieldType.Label:
                    return LabelDataTemplate;
                case FormFieldType.Header:
                    return HeaderDataTemplate;
                case FormFieldType.Separator:
                    return SeparatorDataTemplate;
                // Number fields use the same templates as plain text boxes. IsMultiLine alone
                // decides between the single-line and multi-line template for both types.
                case FormFieldType.TextBox:
                case FormFieldType.Number:
                    if (!item.IsMultiLine)
                    {
                        return TextBoxDataTemplate;
                    }
                    else
                    {
                        return TextBoxMultilineDataTemplate;
                    }
                case FormFieldType.Signature:
                    return SignatureDataTemplate;
                // All three picture field types share one template.
                case FormFieldType.Pictures:
                case FormFieldType.SinglePicture:
                case FormFieldType.PictureWithAutomaticRecognition:
                    return PicturesDataTemplate;
                case FormFieldType.Barcode:
                    return BarcodeDataTemplate;
                case FormFieldType.ComboBox:
                    // A ComboBox field's subtype decides whether it shows as a button-style field
                    // or as a plain combobox. For example, subtype ComboboxSubType_Task falls
                    // through the grouped cases to ComboboxButtonDataTemplate. Some of the grouped
                    // values carry textbox names, yet here they still pick the button template.
                    switch (item.SubTypeAsEnum)
                    {
                        case FormFieldSubType.TextboxSubType_Email:
                        case FormFieldSubType.TextboxSubType_DigitsOnly:
                        case FormFieldSubType.ComboboxSubType_DistributionCenter:
                        case FormFieldSubType.ComboboxSubType_CatalogItem:
                        case FormFieldSubType.ComboboxSubType_AutoCompleteTextbox:
                        case FormFieldSubType.ComboboxSubType_AutoCompleteTextboxAllowCustomText:

                        //tasks
                        case FormFieldSubType.ComboboxSubType_Task:
                        case FormFieldSubType.ComboboxSubType_TaskType:
                        case FormFieldSubType.ComboboxSubType_TaskItem:
                            return ComboboxButtonDataTemplate;

                        case FormFieldSubType.TextboxSubType_Textbox:
                            if (item.CheckFlags(FormFieldFlags.MultiSelection)) //if multi selection is on, display a button, otherwise display a combobox
                            {
                                return ComboboxButtonDataTemplate;
                            }
                            else
                            {
                                return ComboboxDataTemplate;
                            }
                        // Any subtype not listed above, including values added later, gets the
                        // plain combobox.
                        default:
                            return ComboboxDataTemplate;
                    }
                case FormFieldType.DateTime:
                    // DateTime fields reuse two textbox subtype values to choose a date-only or
                    // time-only picker.
                    switch (item.SubTypeAsEnum)
                    {
                        case FormFieldSubType.TextboxSubType_Email: //TextboxSubType_Email represents a date
                            return DateDataTemplate;
                        case FormFieldSubType.TextboxSubType_DigitsOnly: //TextboxSubType_DigitsOnly represents a time
                            return TimeDataTemplate;
                        // Every other subtype gets the combined date and time picker.
                        default:
                            return DateTimeDataTemplate;
                    }
                case FormFieldType.CheckBox:
                    return CheckboxDataTemplate;
                case FormFieldType.Table:
                    return TableDataTemplate;
                case FormFieldType.StaticTable:
                    return StaticTableDataTemplate;
                case FormFieldType.LinkedSelectionBoxes:
                    return LinkedSelectionBoxesDataTemplate;
                // CurrentLocation and Locations fields share one template.
                case FormFieldType.CurrentLocation:
                case FormFieldType.Locations:
                    return CurrentLocationDataTemplate;
                case FormFieldType.Button:
                    return ButtonDataTemplate;
                // File selection and video fields use the same button-style template as selection
                // combo boxes.
                case FormFieldType.FileSelection:
                case FormFieldType.Video:
                    return ComboboxButtonDataTemplate;
                // ExternalInterfaces fields use the same template as Button fields.
                case FormFieldType.ExternalInterfaces:
                    _ = item.SubTypeAsEnum;
                    return ButtonDataTemplate;
                case FormFieldType.WebServiceCall:
                    return WebServiceDataTemplate;
                case FormFieldType.SequentialNumber:
                    return SequentialNumberDataTemplate;
                case FormFieldType.RadioButtons:
                    return RadioButtonsDataTemplate;
                case FormFieldType.CreditCardDetails:
                    return CreditCardDetailsDataTemplate;
                case FormFieldType.SummaryTable:
                    return SummaryTableDataTemplate;
                // Reached for any Type value without a case above.
                default:
                    return DefaultDataTemplate;
            }
        }
    }
}
