using System.Collections.Generic;

namespace EldaVio.DataModels
{
    /// <summary>
    /// A picture field: its label and the thumbnails of its pictures.
    /// </summary>
    public class FormReviewImages : IFormReviewable
    {
        public string Label { get; set; }
        public List<byte[]> Images { get; set; }

        public FormReviewImages(string label, List<byte[]> images)
        {
            Label = label;
            Images = images;
        }
    }
}
