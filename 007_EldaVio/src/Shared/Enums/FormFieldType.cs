/*
 * Form field kinds as stored numbers. None is -1, values run from 0 to 31 with 16 left out, and
 * Button stands apart at 1000.
 */
namespace EldaVio.Shared.Enums
{
    public enum FormFieldType
    {
        None = -1,
        TextBox = 0,
        Number = 1,
        CheckBox = 2,
        ComboBox = 3,
        DateTime = 4,
        Label = 5,
        Header = 6,
        Separator = 7,
        PageBreak = 8,
        /// <summary>
        /// OldSignature, 9, and OldPictures, 10, are separate from Signature, 18, and Pictures, 19,
        /// so a check for one does not match the other.
        /// </summary>
        OldSignature = 9,
        OldPictures = 10,
        Table = 11,
        Barcode = 12,
        StaticTable = 13,
        ExternalInterfaces = 14,
        CurrentLocation = 15,
        SequentialNumber = 17,
        Signature = 18,
        Pictures = 19,
        LinkedSelectionBoxes = 20,
        WebServiceCall = 21,
        PictureWithAutomaticRecognition = 22,
        CreditCardDetails = 23,
        FileSelection = 24,
        RadioButtons = 25,
        SinglePicture = 26,
        Video = 27,
        Locations = 28,
        ReviewAndSignPDF = 29,
        SummaryTable = 30,
        SummaryTableColumn = 31,
        /// <summary>
        /// At 1000, Button stays clear of the numbered field kinds.
        /// </summary>
        Button = 1000,
        /// <summary>
        /// Other names of TextBox and RadioButtons.
        /// </summary>
        Text = TextBox,
        RadioList = RadioButtons,
    }
}
