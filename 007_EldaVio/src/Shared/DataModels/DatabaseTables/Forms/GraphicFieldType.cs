namespace EldaVio.DataModels.DatabaseTables.Forms
{
    /// <summary>
    /// Picture fields of an ID recognition that can be blurred (IDRecognitionAdditionalSettings).
    /// </summary>
    public enum GraphicFieldType
    {
        BlurGraphicFieldAll,
        BlurGraphicFieldDocSignport,
        BlurGraphicFieldVisa,
        BlurGraphicFieldFaceportrait,
        BlurGraphicFieldImagequalityPortrait
    }
}
