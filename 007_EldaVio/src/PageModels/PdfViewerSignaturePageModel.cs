/*
 * Shows a server-built PDF for review and signing, then stores the signed copy as a file on the
 * form's review-and-sign field. BuildPdf uploads the outbox item's files and then its data, reads
 * a download GUID from the reply, and downloads that PDF. It merges the PDF after any stored PDF
 * signature files and publishes the result as PdfDocumentStream; on failure it alerts and closes
 * the modal page. DocumentSaveCommand takes the viewer's saved stream and checks placed signatures
 * against signature fields. It then flattens and stores the file, closes the page, runs the send
 * callback and deletes the stored signature PDFs. StartJob/EndJob and HideLoading gate
 * SendCommand.
 */
using Acr.UserDialogs;
using Autofac;
using MoreLinq;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Network;
using Plugin.DownloadManager.Abstractions;
using Serilog;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Brushes = EldaVio.Shared.Globals.Brushes;

namespace EldaVio.PageModels
{
    public class PdfViewerSignaturePageModel : BasePageModel, INotifyPropertyChanged
    {
        #region Props
        /// <summary>
        /// Holds the merged PDF once GeneratePdf has finished. It stays null until then.
        /// </summary>
        private Stream _pdfDocumentStream;

        public Stream PdfDocumentStream
        {
            get => _pdfDocumentStream;
            set
            {
                // Stream does not override Equals, so this is a reference check: assigning the
                // same instance raises no notification.
                if (Equals(_pdfDocumentStream, value))
                {
                    return;
                }

                _pdfDocumentStream = value;
                OnPropertyChanged(nameof(PdfDocumentStream));
            }
        }

        /// <summary>
        /// A new Command is built on each read, with CanPopPage as its can-execute check.
        /// </summary>
        public ICommand BackCommand
        {
            get
            {
                return new Command(async () =>
                {
                    await NavigationPopModalAsync(_navigation);
                }, CanPopPage);
            }
        }

        /// <summary>
        /// Can execute only after GeneratePdf has set HideLoading and while no job is running.
        /// </summary>
        public ICommand SendCommand
        {
            get
            {
                return new Command<Syncfusion.SfPdfViewer.XForms.SfPdfViewer>(args =>
                {
                    StartJob();
                    MyUtils.ShowLoading(Globals.Strings.Loading);
                    Logger.GetLogger().Debug("Before SaveDocument call in PdfViewerSignaturePageModel");
                    // The loading dialog is hidden and the job ended as soon as SaveDocument
                    // returns. This does not wait for the save handler below.
                    args.SaveDocument();
                    Logger.GetLogger().Debug("After SaveDocument call in PdfViewerSignaturePageModel");
                    MyUtils.HideLoading();
                    EndJob();
                }, args => HideLoading && !InJob());
            }
        }

        public ICommand DocumentSaveCommand
        {
            get
            {
                // Captures the save stream, then posts all further work to the main thread, so
                // this handler returns before the file is stored.
                return new Command<Syncfusion.SfPdfViewer.XForms.DocumentSaveInitiatedEventArgs>(args =>
                {
                    StartJob();
                    MyUtils.ShowLoading(Globals.Strings.Loading);
                    Logger.GetLogger().Debug("Starting DocumentSaveCommand in PdfViewerSignaturePageModel");
                    var streamSignPdf = args.SaveStream;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        Logger.GetLogger().Debug("Before SetFileSelectionFormFieldToSend call in PdfViewerSignaturePageModel");
                        // Must run before the null check below. It picks the form field to store
                        // the file on, and if no field of type ReviewAndSignPDF exists, nothing is
                        // saved.
                        SetFileSelectionFormFieldToSend();
                        Logger.GetLogger().Debug("After SetFileSelectionFormFieldToSend call in PdfViewerSignaturePageModel");
                        if (streamSignPdf != null && _reviewAndSignPdfFormFieldToSend != null)
                        {
                            byte[] data = ReadToEnd(streamSignPdf);
                            var stream = new MemoryStream();
                            int requiredSignatures = 0;
                            try
                            {
                                PdfLoadedDocument doc = new PdfLoadedDocument(data);

                                if (doc.Form is not null)
                                {
                                    // Fields are gathered first and removed after the loop, so the
                                    // Fields collection is not changed while it is being
                                    // enumerated.
                                    HashSet<PdfLoadedSignatureField> signatureFields = new HashSet<PdfLoadedSignatureField>();
                                    foreach (PdfField field in doc.Form.Fields)
                                    {
                                        // Exact type comparison, so only fields whose runtime type
                                        // is PdfLoadedSignatureField are counted.
                                        if (field.GetType() == typeof(PdfLoadedSignatureField))
                                        {
                                            PdfLoadedSignatureField signatureField = (PdfLoadedSignatureField)field;
                                            signatureFields.Add(signatureField);
                                        }
                                    }
                                    // Each signature field counts as one required signature. The
                                    // fields are then removed from the form before the document is
                                    // saved.
                                    requiredSignatures = signatureFields.Count;
                                    signatureFields.ForEach(x =>
                                    {
                                        doc.Form.Fields.Remove(x);
                                    });
                                }
                                // Adjust the required signatures count by the number of placed signatures
                                foreach (PdfLoadedPage page in doc.Pages)
                                {
                                    // A placed signature is saved as an ink annotation, so only
                                    // those are subtracted; links and other annotations are not.
                                    // Example: 2 signature fields and 2 ink annotations across the
                                    // pages give 0, so saving goes ahead.
                                    requiredSignatures -= page.Annotations?.OfType<PdfLoadedInkAnnotation>().Count() ?? 0;
                                    // Flattening merges the page's annotations, including the ink
                                    // signatures, into the page content when the document is
                                    // saved.
                                    page.Annotations.Flatten = true;
                                }

                                doc.Save(stream);
                                doc.Close();
                            }
                            catch
                            {
                            }
                            // If loading or saving threw above, the catch leaves this stream empty
                            // or partly written, and requiredSignatures keeps whatever value it
                            // had reached.
                            byte[] dataSignPdf = ReadToEnd(stream);

                            // A positive count means fewer ink annotations than signature fields.
                            // For example, 3 fields and 1 ink annotation give 2, so the user is
                            // alerted and stays on the page.
                            if (requiredSignatures > 0)
                            {
                                MyUtils.Alert(Strings.MissingSignature);
                            }
                            else
                            {
                                Logger.GetLogger().Debug("Before SaveFile call in PdfViewerSignaturePageModel");
                                // The stored file is named after the form, for example a form
                                // named Report gives Report.pdf.
                                SaveFile(_fileName + ".pdf", dataSignPdf, _reviewAndSignPdfFormFieldToSend);
                                Logger.GetLogger().Debug("After SaveFile call in PdfViewerSignaturePageModel");

                                // The page is closed before the send callback runs.
                                await MyUtils.NavigationPopModalAsync(_navigation);
                                Logger.GetLogger().Debug("Before running _onSendEntry in PdfViewerSignaturePageModel");
                                try
                                {
                                    // The callback runs on a thread-pool thread. If it throws, the
                                    // dialog and job are ended here and the stored signature PDFs
                                    // are kept.
                                    await Task.Run(_onSendEntry);
                                }
                                catch (Exception ex)
                                {
                                    Logger.GetLogger().Error(ex, "Error running _onSendEntry in PdfViewerSignaturePageModel: {error}", ex.Message);
                                    MyUtils.HideLoading();
                                    EndJob();
                                    return;
                                }
                                Logger.GetLogger().Debug("After running_onSendEntry in PdfViewerSignaturePageModel");

                                Logger.GetLogger().Debug("Before GetPdfSignatureFiles call in PdfViewerSignaturePageModel");
                                // These are the same stored files that GeneratePdf merged ahead of
                                // the downloaded PDF. They are removed only after a successful
                                // send.
                                List<Shared.DataModels.DatabaseTables.File> pdfsSignature = _filesService.GetPdfSignatureFiles();
                                Logger.GetLogger().Debug("After GetPdfSignatureFiles call in PdfViewerSignaturePageModel");
                                foreach (var pdfSignature in pdfsSignature)
                                {
                                    _filesService.Delete(pdfSignature);
                                }
                                Logger.GetLogger().Debug("After deleting pdfs in PdfViewerSignaturePageModel");
                            }
                        }
                        // Reached when the stream or field is null, when signatures are missing,
                        // and after a completed send. The callback-failure path ends the dialog
                        // and job itself.
                        MyUtils.HideLoading();
                        EndJob();
                    });
                });
            }
        }

        /// <summary>
        /// Set only at the end of GeneratePdf. It also raises a change for SendCommand so bindings
        /// re-read the command and its can-execute state.
        /// </summary>
        public bool HideLoading
        {
            get => _hideLoading;
            set
            {
                if (_hideLoading != value)
                {
                    _hideLoading = value;
                    OnPropertyChanged(nameof(SendCommand));
                    OnPropertyChanged(nameof(HideLoading));
                }
            }
        }

        public string FormName
        {
            get => _formName;
            set
            {
                // Ordinal comparison; two nulls count as equal and raise no notification.
                if (string.Equals(_formName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _formName = value;
                OnPropertyChanged(nameof(FormName));
            }
        }
        #endregion

        #region Private Member Vars 1-to-1
        private readonly INavigation _navigation;
        private readonly IFilesService _filesService;
        private readonly IOutboxService _outboxService;
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;
        private readonly IDownloadManager _downloadManager;

        /// <summary>
        /// May be null. Then _outboxItemGuid stays Guid.Empty, the message body is empty, and no
        /// location is sent.
        /// </summary>
        private readonly OutboxItem _outboxItem;
        private readonly Guid _outboxItemGuid;
        private readonly Action _onSendEntry;

        private readonly FormToSend _form;
        private readonly string _fileName;
        #endregion

        /// <summary>
        /// Reassigned by SetFileSelectionFormFieldToSend on every save, and null while no matching
        /// field has been found.
        /// </summary>
        private FormFieldToSend _reviewAndSignPdfFormFieldToSend;
        private string _formName;
        private bool _hideLoading;

        #region CTOR
        /// <summary>
        /// Services come from the container rather than from parameters. The form must not be null,
        /// since its Name is read here.
        /// </summary>
        public PdfViewerSignaturePageModel(
            Action onSendEntry,
            INavigation navigation,
            FormToSend form,
            OutboxItem outboxItem)
        {
            _filesService = IOCContainer.Container.Resolve<IFilesService>();
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
            _downloadManager = IOCContainer.Container.Resolve<IDownloadManager>();

            _onSendEntry = onSendEntry;
            _navigation = navigation;

            _outboxItem = outboxItem;
            if (outboxItem != null)
            {
                _outboxItemGuid = outboxItem.Guid;
            }

            _form = form;
            _fileName = form.Name;
            FormName = form.Name;
        }
        #endregion

        #region Pdf building stuff
        /// <summary>
        /// Runs the whole server round trip, from upload to merged PDF, under a progress dialog.
        /// </summary>
        public async Task BuildPdf()
        {
            await GetPdfDataWithProgressDialog();
        }

        private async Task GetPdfDataWithProgressDialog()
        {
            await MyUtils.ExecuteAsyncTaskWithProgressDialogAsync(
                nameof(GetPdfDataWithProgressDialog),
                async () =>
                {
                    await GetPdfData();
                },
                true);
        }

        private async Task GetPdfData()
        {
            bool responseFromServer = false;

            // The message is sent only if the file upload reports success. A failed upload or an
            // empty reply both end in ToastAndPop.
            if (SendFilesToServer())
            {
                responseFromServer = await SendMessageToServer();
            }

            if (!responseFromServer)
            {
                ToastAndPop();
            }
        }

        private bool SendFilesToServer() //Send files up before data (to avoid huge messages)
        {
            return _outboxService.SendOutboxItemFilesToServer(_outboxItemGuid);
        }

        private async Task<bool> SendMessageToServer()
        {
            // Without an outbox item, the message goes with a null location and a zero timestamp.
            Location location = null;
            long gpsTimeStampMsUTC = 0;

            if (_outboxItem != null)
            {
                location = GetOutboxItemLocation();
                gpsTimeStampMsUTC = _outboxItem.AppTime;
            }

            string messageBody = GetOutboxItemData();

            string response = await _networkConnectionWrapperService.SendMessageToServerAsync(
                EntryType.ReviewAndSignPDF,
                location,
                gpsTimeStampMsUTC,
                messageBody,
                null);

            // Any non-empty reply returns true, whatever GeneratePdf then does. GeneratePdf
            // reports its own failures through ToastAndPop.
            if (!string.IsNullOrEmpty(response))
            {
                await OnSuccessGetPdfResponse(response);
                return true;
            }

            Logger.GetLogger().Error("Error in SendMessageToServer in PdfViewerSignaturePageModel");
            return false;
        }

        private void ToastAndPop()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                MyUtils.Alert(Strings.FailedToCreatePdf);
                // The pop is started on the main thread after the alert and is not awaited.
                NavigationPopModalAsync(_navigation);
            });
        }

        private string GetOutboxItemData()
        {
            var outboxItemData = string.Empty;

            if (_outboxItem != null)
            {
                // For example, TaskNum 12, Data <A/> and GuidForServer g give
                // <TaskNum>12</TaskNum><A/><EntryAckGuid>g</EntryAckGuid>. An empty TaskNum drops
                // the first tag.
                outboxItemData = _outboxItem.TaskNum.Length > 0
                        ?
                        "<TaskNum>" + _outboxItem.TaskNum +
                        "</TaskNum>" +
                        _outboxItem.Data
                        : _outboxItem.Data;

                outboxItemData =
                    $"{outboxItemData}<EntryAckGuid>{_outboxItem.GuidForServer}</EntryAckGuid>";
            }


            return outboxItemData;
        }

        private Location GetOutboxItemLocation()
        {
            return new Location(
                _outboxItem.LocationType,
                _outboxItem.Latitude,
                _outboxItem.Longitude,
                _outboxItem.Heading,
                _outboxItem.Speed,
                _outboxItem.GPSTimeStamp ?? 0, //Specifically uses GPS time, not ApplicationTime
                _outboxItem.HasLocation);
        }

        private async Task OnSuccessGetPdfResponse(string response)
        {
            await GeneratePdf(response);
        }

        private void OnErrorResponse(Exception error)
        {
            Logger.GetLogger().Error(error, "Pdf Viewer Signature GetPdfData Exception:{ErrorMessage}", error.Message);
        }
        #endregion

        #region Save file stuff
        private void SaveFile(string fileName, byte[] data, FormFieldToSend formFieldToSend)
        {
            Shared.DataModels.DatabaseTables.File file = GetOutboxItemFile(fileName, data, formFieldToSend);
            // Insert takes the file by ref, so the returned File may be a different instance from
            // the one built above.
            file = InsertFile(file);

            UpdateFormFieldToSend(fileName, formFieldToSend, file);
        }

        private static void UpdateFormFieldToSend(string fileName,
            FormFieldToSend formFieldToSend,
            Shared.DataModels.DatabaseTables.File file)
        {
            if (formFieldToSend.Files == null)
            {
                formFieldToSend.Files = new List<Shared.DataModels.DatabaseTables.File>();
            }

            formFieldToSend.Files.Add(file); //Since InsertFile might return existing File, handle adding it's Guid
            formFieldToSend.Value = fileName;
            formFieldToSend.ValueBehind = fileName;
        }

        private Shared.DataModels.DatabaseTables.File InsertFile(Shared.DataModels.DatabaseTables.File file)
        {
            _filesService.Insert(ref file);
            return file;
        }

        private Shared.DataModels.DatabaseTables.File GetOutboxItemFile(string fileName, byte[] data, FormFieldToSend formFieldToSend)
        {
            // Every call gets a new Guid and is linked to the form field and outbox item. Size is
            // -1 and the server fields are empty strings.
            return new Shared.DataModels.DatabaseTables.File(
                Guid.NewGuid(),
                formFieldToSend.Guid,
                _outboxItemGuid,
                data: data,
                dataSmall: null,
                fileType: FileType.File,
                appTime: MyUtils.GetCurrentDateTime(),
                location: null,
                name: fileName,
                size: -1,
                dropBoxURL: "",
                serverGuid: "");
        }

        private void SetFileSelectionFormFieldToSend()
        {
            // Every field is checked, so if several have this type, the last one wins.
            _form.FormFieldsToSend.ForEach(ffts =>
            {
                if (ffts.Type == FormFieldType.ReviewAndSignPDF)
                {
                    _reviewAndSignPdfFormFieldToSend = ffts;
                }
            });
        }
        #endregion

        #region Private Methods
        private async Task GeneratePdf(string xmlResponse)
        {
            if (string.IsNullOrEmpty(xmlResponse))
            {
                return;
            }

            try
            {
                // The reply's Data tag is decoded, and the DownloadGuid tag is read from the
                // decoded text.
                string downloadGuid = GetDownloadGuid(xmlResponse);
                string url = GetDownloadUrl(downloadGuid);
                List<Shared.DataModels.DatabaseTables.File> pdfsSignature = _filesService.GetPdfSignatureFiles();
                List<Stream> pdfStreams = new List<Stream>();
                // Stored signature PDFs come first, in the order the service returns them. Files
                // with no data are logged and left out of the merge.
                foreach (var pdfSignature in pdfsSignature)
                {
                    if (pdfSignature.Data != null && pdfSignature.Data.Length > 0)
                    {
                        var pdfStream = new MemoryStream(pdfSignature.Data);
                        pdfStreams.Add(pdfStream);
                    }
                    else
                    {
                        Logger.GetLogger().Error("there was an empty pdf saved while preparing the pdf for review and sign");
                    }
                }
                Stream stream = await DownloadPdfStream(url);
                // The downloaded PDF is added last, so its pages end the merged document.
                pdfStreams.Add(stream);
                PdfDocument outputDocument = new PdfDocument();
                var parms = pdfStreams.ToArray();
                // Pages are appended from each source stream in array order.
                PdfDocument.Merge(outputDocument, (Stream[])parms);
                var ms = new MemoryStream();
                outputDocument.Save(ms);
                outputDocument.Close(true);
                // Assigning raises PropertyChanged, which hands the merged PDF to the viewer
                // binding.
                PdfDocumentStream = ms;
                Logger.GetLogger().Information("PdfViewerSignaturePageModel.GeneratePdf - pdf stream size={fileSize}", PdfDocumentStream?.Length);
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Error(ex, "PdfViewerSignaturePageModel.GeneratePdf, error = {error}, stackTrace = {stackTrace}", ex.Message, ex.StackTrace);
                ToastAndPop();
            }

            // Reached after both success and a caught exception, so SendCommand can become enabled
            // even after a failure. The early return for an empty reply skips it.
            HideLoading = true;
        }

        private async Task<Stream> DownloadPdfStream(string url)
        {
            var httpClient = MyUtils.GetNewHttpClient();
            var response = await httpClient.GetAsync(url);
            Logger.GetLogger().Information("PdfViewerSignaturePageModel.DownloadPdfStream - response.StatusCode={status}", response?.StatusCode);
            // Same rule as the other viewer: only a 302 is followed, once; any other status has
            // its body returned.
            if ((int)response.StatusCode == 302)
            {
                return await (await httpClient.GetAsync(response.Headers.Location.AbsoluteUri)).Content.ReadAsStreamAsync();
            }
            else
            {
                return await response.Content.ReadAsStreamAsync();
            }
        }

        private static byte[] ReadToEnd(Stream stream)
        {
            return stream.StreamToBytes();
        }

        private static string GetDownloadGuid(string xml)
        {
            // The Data tag's value is encoded and must be decoded before the DownloadGuid tag can
            // be read.
            string encodedData = MyUtils.GetXMLTagValue(xml, "Data");
            string data = MyUtils.DecodeData(encodedData);
            return MyUtils.GetXMLTagValue(data, "DownloadGuid");
        }

        private static string GetDownloadUrl(string downloadGuid)
        {
            // For example, a base URL base and GUID abc give
            // base?DownloadServerProxiedFileGuid=abc. The GUID is appended without escaping.
            return Config.Provider.URL + "?DownloadServerProxiedFileGuid=" + downloadGuid;
        }
        #endregion

        #region INotifyPropertyChanged Implementation
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When no name is passed, CallerMemberName supplies the calling member's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
