/*
 * Downloads a PDF from the URL given to the constructor and exposes it as a bindable stream. The
 * constructor starts the download without awaiting it, so PdfDocumentStream is set later and
 * raises PropertyChanged when the data arrives. A download failure is logged and leaves the stream
 * null.
 */
using EldaVio.Shared.Globals;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace EldaVio.PageModels
{
    public class PdfViewerPageModel : INotifyPropertyChanged
    {
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;

        private System.IO.Stream pdfDocumentStream;

        public System.IO.Stream PdfDocumentStream
        {
            get => pdfDocumentStream;
            set
            {
                if (value != pdfDocumentStream)
                {
                    pdfDocumentStream = value;
                    // Fires only when a different stream instance is assigned, so re-setting the
                    // same stream does not notify.
                    PropertyChanged(this, new PropertyChangedEventArgs(nameof(PdfDocumentStream)));
                }
            }
        }
        #endregion

        #region Constructor
        public PdfViewerPageModel(string url)
        {
            // Not awaited, so the constructor returns before the download finishes.
            SetStreamAsync(url);
        }

        private async void SetStreamAsync(string url)
        {
            try
            {
                PdfDocumentStream = await DownloadPdfStream(url);
            }
            catch (Exception ex)
            {
                Globals.Logger.GetLogger().Error(ex, "Error while downloading the PDF in PdfViewerPageModel: {error}", ex.Message);
            }
        }

        private async Task<System.IO.Stream> DownloadPdfStream(string url)
        {
            System.Net.Http.HttpClient httpClient = MyUtils.GetNewHttpClient();
            System.Net.Http.HttpResponseMessage response = await httpClient.GetAsync(url);
            // Only status 302 is followed, and for one hop only. Every other status, including
            // errors, has its body returned as the stream.
            if ((int)response.StatusCode == 302)
            {
                return await (await httpClient.GetAsync(response.Headers.Location.AbsoluteUri)).Content.ReadAsStreamAsync();
            }
            else
            {
                return await response.Content.ReadAsStreamAsync();
            }
        }
        #endregion
    }
}
