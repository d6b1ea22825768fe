namespace EldaVio.DataModels
{
    /// <summary>
    /// A field's label and answer; with a null Value the row shows the label alone.
    /// </summary>
    public class LabelValue : IFormReviewable
    {
        public string Label { get; set; }
        public string Value { get; set; }
    }
}
