/*
 * Field subtypes, each name prefixed with the field type it refines. Numbering restarts at 0 for
 * each prefix, so a subtype number only has meaning next to its FormFieldType. Many names share a
 * value, and Enum.ToString on a shared value may return any of those names, so compare numbers,
 * not names.
 */
namespace EldaVio.Shared.Enums
{
    public enum FormFieldSubType
    {
        /// <summary>
        /// None is -1 because every prefix in the list uses 0 for one of its subtypes.
        /// </summary>
        None = -1,
        TextboxSubType_Textbox = 0,
        TextboxSubType_Email = 1,
        TextboxSubType_DigitsOnly = 2,
        NumberSubType_Integer = 0,
        NumberSubType_Decimal = 1,
        CalendarSubType_DateTime = 0,
        CalendarSubType_Date = 1,
        CalendarSubType_Time = 2,
        ComboboxSubType_Other = 0,
        ComboboxSubType_Customer = 1,
        ComboboxSubType_Employee = 2,
        ComboboxSubType_DistributionCenter = 3,
        /// <summary>
        /// CatalogItem is 5, which leaves 4 for ComboBoxSubType_Queries further down.
        /// </summary>
        ComboboxSubType_CatalogItem = 5,
        ComboboxSubType_AutoCompleteTextbox = 6,
        ComboboxSubType_AutoCompleteTextboxAllowCustomText = 7,
        /// <summary>
        /// Task, TaskType and TaskItem are 8 to 10; ComboBoxSubType_Tasks shares 8 with Task, and
        /// NotRememberValue, 11, and Employees, 12, come after them.
        /// </summary>
        ComboboxSubType_Task = 8,
        ComboboxSubType_TaskType = 9,
        ComboboxSubType_TaskItem = 10,
        ExternalInterfaceSubType_OtExtensionData = 0,
        ExternalInterfaceSubType_OpenOtherApp = 1,
        ExternalInterfaceSubType_SaveAndCloseFormThenOpenTaskFormList = 2,
        WebServiceCallType_DataValidation = 0,
        WebServiceCallType_ValueSelection = 1,
        WebServiceCallType_FillFormData = 2,
        CreditCardDetailsType_NoAdditionalFields = 0,
        CreditCardDetailsType_WithIdNoValidation = 1,
        CreditCardDetailsType_WithIdIsraelValidation = 2,
        CurrentLocationType_GpsOnly = 0,
        CurrentLocationType_AnyLocation = 1,
        RadioButtonsSubType_RadioButtons = 0,
        RadioButtonsSubType_SegmentedControl = 1,
        PictureWithAutomaticRecognition_RecognizeMultiple1DBarCodes = 0,
        PictureWithAutomaticRecognition_RecognizeId_IL = 1,
        VideoSubType_DropBox = 0,
        SummaryTableColumn_KeyColumn = 0,
        SummaryTableColumn_ValueColumnInteger = 1,
        SummaryTableColumn_ValueColumnDecimal = 2,
        /// <summary>
        /// The names below share numbers the same way. DateTimeSubType_* read like the
        /// CalendarSubType_* values and CreditCardSubType_CCV like the credit card type without
        /// extra fields. A combo box switch lists TextboxSubType_DigitsOnly (2) beside
        /// ComboBoxSubType_Queries and ComboBoxSubType_Employees, so those two take free numbers.
        /// </summary>
        TextboxSubType_Any = 0,
        /// <summary>
        /// Expression, 3, and EmailVerification, 4, carry the textbox numbers on past DigitsOnly,
        /// 2.
        /// </summary>
        TextboxSubType_Expression = 3,
        TextboxSubType_EmailVerification = 4,
        /// <summary>
        /// NumberSubType_Number equals NumberSubType_Decimal, 1, so one switch cannot list both as
        /// cases.
        /// </summary>
        NumberSubType_Number = 1,
        DateTimeSubType_DateTime = 0,
        DateTimeSubType_Date = 1,
        DateTimeSubType_Time = 2,
        /// <summary>
        /// The Combobox and ComboBox spellings name two overlapping sets; Normal and Other are both
        /// 0.
        /// </summary>
        ComboBoxSubType_Normal = 0,
        ComboBoxSubType_Queries = 4,
        ComboBoxSubType_Tasks = 8,
        ComboBoxSubType_NotRememberValue = 11,
        ComboBoxSubType_Employees = 12,
        CreditCardSubType_CCV = 0,
    }
}
