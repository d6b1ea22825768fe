using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter FileManager.
    /// </summary>
    public class FileSpecification
    {
        /// <summary>
        /// Filters FileManager by guid.
        /// </summary>
        /// <param name="guid">The guid.</param>
        public static Expression<Func<File, bool>> GuidIs(Guid guid)
        {
            // Builds an expression tree rather than a delegate, so the query provider can
            // translate the comparison instead of running it in memory.
            return file => file.Guid.Equals(guid);
        }

        /// <summary>
        /// Filters FileManager by FileType.
        /// </summary>
        public static Expression<Func<File, bool>> PdfSignatureFileType()
        {
            // Matches only files whose Type is PdfSignature; other file types are excluded.
            return file => file.Type.Equals(FileType.PdfSignature);
        }

        /// <summary>
        /// Filters FileManager by outbox guid.
        /// </summary>
        /// <param name="outboxGuid">The outbox guid.</param>
        public static Expression<Func<File, bool>> OutboxGuidIs(Guid outboxGuid)
        {
            return file => file.OutboxGuid.Equals(outboxGuid);
        }

        /// <summary>
        /// Both guids must match, so a form field's file is found only within the given outbox
        /// entry.
        /// </summary>
        public static Expression<Func<File, bool>> FormFieldToSendGuidIs(Guid formFieldGuid, Guid outboxGuid)
        {
            return file => file.OutboxGuid.Equals(outboxGuid) && file.FormFieldGuid.Equals(formFieldGuid);
        }
    }
}
