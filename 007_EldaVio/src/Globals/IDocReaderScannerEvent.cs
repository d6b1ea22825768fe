namespace EldaVio.Globals
{
    /// <summary>
    /// Payload of ResultsObtained; with IsSuccess false only Error is meaningful.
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
