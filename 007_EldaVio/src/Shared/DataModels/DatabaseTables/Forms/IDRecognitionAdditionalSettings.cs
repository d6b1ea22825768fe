using System.Collections.Generic;

namespace EldaVio.DataModels.DatabaseTables.Forms
{
    /// <summary>
    /// The AdditionalSettings JSON of a picture field with automatic ID recognition: which
    /// recognised fields the reader must blur. The lists hold TextFieldType and GraphicFieldType
    /// values as numbers.
    /// </summary>
    public class IDRecognitionAdditionalSettings
    {
        public List<int> TextFieldsToBlur { get; set; }

        public List<int> GraphicFieldsToBlur { get; set; }
    }
}
