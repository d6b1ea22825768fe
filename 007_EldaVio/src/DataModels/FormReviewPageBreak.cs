namespace EldaVio.DataModels
{
    public class FormReviewPageBreak : IFormReviewable
    {
        public string Label { get; set; }
    }
}
