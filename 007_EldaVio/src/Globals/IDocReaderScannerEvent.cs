namespace EldaVio.Globals
{
    /// <summary>
    /// Payload of ResultsObtained; check IsSuccess before relying on the recognised fields. Dates
    /// come as the reader prints them, and DocumentField is the document image as bytes.
    /// </summary>
    public interface IDocReaderScannerEvent
    {
        bool IsSuccess { get; }

        string Error { get; }

        string Identifier { get; }

        string DocumentTypeName { get; }

        string DocumentTypeCode { get; }

        string DocumentNumber { get; }

        string IdentityCardNumber { get; }

        string DateOfIssue { get; }

        string DateOfExpiry { get; }

        byte[] DocumentField { get; }
    }
}
