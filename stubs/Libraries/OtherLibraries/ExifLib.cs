// Stands in for ExifLib: reads a JPEG's EXIF data; the reading is handed to MetadataExtractor.
using System.IO;
using System.Linq;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using MetadataExtractor.Formats.Jpeg;

namespace ExifLib
{
    public class JpegInfo
    {
        /// <summary>The EXIF DateTimeOriginal as written, for example "2023:04:01 12:30:00"; null when absent.</summary>
        public string DateTimeOriginal { get; set; }
    }

    public static class ExifReader
    {
        public static JpegInfo ReadJpeg(Stream stream)
        {
            var directories = JpegMetadataReader.ReadMetadata(stream);
            var exif = directories.OfType<ExifSubIfdDirectory>().FirstOrDefault();
            return new JpegInfo { DateTimeOriginal = exif?.GetString(ExifDirectoryBase.TagDateTimeOriginal) };
        }
    }
}
