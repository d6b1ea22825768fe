namespace EldaVio.DataModels.DatabaseTables.Forms
{
    /// <summary>
    /// Text fields of an ID recognition that can be blurred (IDRecognitionAdditionalSettings).
    /// </summary>
    public enum TextFieldType
    {
        BlurTextFieldAll,
        BlurTextFieldPapersOrg,
        BlurTextFieldMrzAdditionalOptionalData,
        BlurTextFieldMrzOptionalData,
        BlurTextFieldMrzIinDocNumber,
        BlurTextFieldMrzDateOfBirth,
        BlurTextFieldMrzNationality,
        BlurTextFieldMrzDateOfExpiry,
        BlurTextFieldMrzSex,
        BlurTextFieldMrzCountry,
        BlurTextFieldPersonalNumber,
        BlurTextFieldMrzIssuingCountry,
        BlurTextFieldMrzIdentityCardNumber,
        BlurTextFieldMrzName,
        BlurTextFieldMrzUniqueIdentityNumber,
        BlurTextFieldMrzUniqueSpecificData,
        BlurTextFieldMrzTravelDocNumber,
        BlurTextFieldMrzTravelDocType,
        BlurTextFieldMrzVisaType
    }
}
