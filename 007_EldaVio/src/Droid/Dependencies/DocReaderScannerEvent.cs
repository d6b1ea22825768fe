/*
 * Plain settable carrier for the outcome of one document scan: a success flag, an error text, text
 * fields read from the document and two byte arrays, with no logic or checks of its own.
 */
using System;
using EldaVio.Globals;

namespace EldaVio.Droid.Dependencies
{
    public class DocReaderScannerEvent : EventArgs, IDocReaderScannerEvent
    {
        /// <summary>
        /// Until set, IsSuccess is false and every string and byte array is null.
        /// </summary>
        public bool IsSuccess { get; set; }
        public string Error { get; set; }
        public string Identifier { get; set; }
        public string DocumentTypeName { get; set; }
        public string DocumentTypeCode { get; set; }
        public string DocumentNumber { get; set; }
        public string IdentityCardNumber { get; set; }
        public string SurnameAndGivenNames { get; set; }
        public string DateOfIssue { get; set; }
        public string DateOfExpiry { get; set; }
        public byte[] PortraitField { get; set; }
        public byte[] DocumentField { get; set; }

        public DocReaderScannerEvent() { }
    }
}
