using EldaVio.Shared.Enums;
using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A picture, signature, video or other file taken for a form field of an outbox entry. Data
    /// holds the whole file and is left out of most reads; Thumbnail is the small picture shown in
    /// lists.
    /// </summary>
    public class File
    {
        public File()
        {
        }

        /// <summary>
        /// size is the table row of the field the file belongs to (-1 outside tables), dropBoxURL
        /// the field's additional settings and serverGuid the text recognised in the picture.
        /// </summary>
        public File(Guid guid, Guid formFieldGuid, Guid outboxGuid, byte[] data, byte[] dataSmall, FileType fileType,
            DateTime appTime, Location location, string name, int size, string dropBoxURL, string serverGuid)
        {
            Guid = guid;
            FormFieldGuid = formFieldGuid;
            OutboxGuid = outboxGuid;
            Data = data;
            Thumbnail = dataSmall;
            Type = fileType;
            TimeStampPictureTaken = appTime;
            LocationLatitudePictureTaken = location?.Latitude ?? 0;
            LocationLongitudePictureTaken = location?.Longitude ?? 0;
            Name = name;
            TableRowNum = size;
            AdditionalSettings = dropBoxURL;
            RecognitionData = serverGuid;
            FileSize = data?.Length ?? 0;
        }

        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        [Indexed]
        public Guid Guid { get; set; }

        public FileType Type { get; set; }

        public DateTime TimeStampPictureTaken { get; set; }

        public double LocationLatitudePictureTaken { get; set; }

        public double LocationLongitudePictureTaken { get; set; }

        public string Name { get; set; }

        public Guid FormFieldGuid { get; set; }

        [Indexed]
        public Guid OutboxGuid { get; set; }

        /// <summary>
        /// The table row of the form field the file belongs to; -1 outside tables.
        /// </summary>
        public int TableRowNum { get; set; }

        public byte[] Data { get; set; }

        public byte[] Thumbnail { get; set; }

        public string AdditionalSettings { get; set; }

        /// <summary>
        /// Bytes of Data when the file was made.
        /// </summary>
        public long FileSize { get; set; }

        /// <summary>
        /// Bytes the server holds of the file once it is uploaded.
        /// </summary>
        public long ServerFileSize { get; set; }

        public string RecognitionData { get; set; }
    }
}
