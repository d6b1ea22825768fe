/*
 * Shows a document reader scanner in a modal page and turns one scan result into values on a form
 * field. The constructor reloads the field's stored files without their data, starts reader
 * initialization and subscribes to the init and scan events. When scenarios arrive, a page model
 * is built from them and the "Ocr" scenario is opened. The result handler checks the issue date,
 * the expiry date and the identity number, and writes recognition items and a "0" (valid) or "1"
 * (failed) value onto the field. A valid scan also replaces the field's stored image. Each event
 * handler detaches itself after its first event, leaving the page detaches both, and the modal is
 * then popped, with an alert when the data was not valid.
 */
#pragma warning disable IDE0028
#pragma warning disable CS0414
#pragma warning disable CA1416 // This call site is reachable on all platforms
#pragma warning disable CA1416 // This call site is reachable on all platforms

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Autofac;

using EldaVio.PageModels;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;

using File = EldaVio.Shared.DataModels.DatabaseTables.File;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;


namespace EldaVio.Pages
{
    [DesignTimeVisible(false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DocumentReaderScannerPageX1 : ContentPage
    {
		private IDocReaderScanner docReaderScanner;
        private IDocReaderInit docReaderInit;

        private FormFieldToSend _formFieldToSend;
        /// <summary>
        /// Raises a change notification only when a different value is assigned.
        /// </summary>
        public FormFieldToSend _FormFieldToSend
        {
            get
            {
                return _formFieldToSend;
            }

            set
            {
                if (Equals(_formFieldToSend, value))
                {
                    return;
                }
                _formFieldToSend = value;
                OnPropertyChanged(nameof(_FormFieldToSend));
            }
        }
        /// <summary>
        /// The page model is stored as the BindingContext, so this getter returns null until
        /// scenarios have been obtained.
        /// </summary>
        public DocumentReaderScannerPageModelX1 PageModel
        {
            get => BindingContext as DocumentReaderScannerPageModelX1;
            set
            {
                if (Equals(PageModel, value))
                {
                    return;
                }
                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }
        readonly IFilesService _filesService;
        readonly Guid _outboxGuid;
        readonly Task _task;
        readonly EntryType _entryType;
        public DocumentReaderScannerPageX1(ref FormFieldToSend formFieldToSend, Guid outboxGuid, Task task, EntryType entryType)
        {
            InitializeComponent();

            // Files is cleared and then reloaded from the files service without image data, so the
            // list holds only this outbox, field and row's stored files.
            formFieldToSend.Files = null;
            _FormFieldToSend = formFieldToSend;
            _filesService = IOCContainer.Container.Resolve<IFilesService>();
            formFieldToSend.Files = _filesService.GetFormFieldFilesWithoutData(outboxGuid, formFieldToSend.Guid, formFieldToSend.CurrentRowNum, true);
            _outboxGuid = outboxGuid;
            _entryType = entryType;
            _task = task;

            docReaderInit = DependencyService.Get<IDocReaderInit>();
            // The handler is attached before InitDocReader so that the event is not missed if it
            // is raised during that call.
            docReaderInit.ScenariosObtained += OnScenariosObtained;
            docReaderInit.InitDocReader(formFieldToSend.AdditionalSettings);

            docReaderScanner = DependencyService.Get<IDocReaderScanner>();
            docReaderScanner.ResultsObtained += OnResultsObtained;
        }

        bool _pagePopped;
        /// <summary>
        /// Runs once when the page leaves its parent; a repeated call is logged and ignored.
        /// Detaching both handlers stops the reader services from calling back into this page.
        /// </summary>
        void OnPopped()
        {
            if (_pagePopped)
            {
                Logger.GetLogger().Error(@"double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }
            _pagePopped = true;
            docReaderInit.ScenariosObtained -= OnScenariosObtained;
            docReaderScanner.ResultsObtained -= OnResultsObtained;
        }
        protected override void OnParentSet()
        {
            base.OnParentSet();
            // A null Parent means the page has been removed from navigation.
            if (Parent == null)
                OnPopped();
        }

        void OnScenariosObtained(object sender, IDocReaderInitEvent e)
        {
            // Detaches itself so that only the first initialization result is handled.
            docReaderInit.ScenariosObtained -= OnScenariosObtained;
            if (e.IsSuccess)
            {
                PageModel = new DocumentReaderScannerPageModelX1(e.Scenarios);
                // The page model is set on the calling thread, while layout, indicator and scanner
                // changes are queued onto the main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    ParentLayout.IsEnabled = true;
                    Indicator.IsRunning = false;
                    ShowScanner();
                });
            }
            else
            {
                // On failure only an alert is shown: the layout stays disabled and the indicator
                // keeps running.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlert("Error", "Initialization failed", "OK");
                });
            }
        }
        /// <summary>
        /// Set only by HandleResults. It stays false for a failed scan or for any missing or
        /// invalid field, and that triggers the retry alert after the page closes.
        /// </summary>
        bool validScannedData = false;
        async void OnResultsObtained(object s, IDocReaderScannerEvent e)
        {
            // Detaches itself so that one scan produces one result; the page is popped below
            // either way.
            docReaderScanner.ResultsObtained -= OnResultsObtained;

            if (e.IsSuccess)
            {
                await HandleResults(e);
            }
            else
            {
                // A failed scan records "1" both as the last scan result and as the field value.
                SetDocumentRecognitionItem(e, "LastScanResult", "1");
                _FormFieldToSend.Value = "1";
                Logger.GetLogger().Information("Date recognition - Scan with error: " + e.Error);
            }


            try
            {
                // The pop waits for the main activity first. Errors while closing are logged and
                // do not stop the alert below.
                await MyUtils.TaskDelayWaitingForMainActivity();
                await MyUtils.NavigationPopModalAsync(Navigation);
            }
            catch (Exception err)
            {
                Logger.GetLogger().Error(err, "Error while closing the document recognition scanner");
            }
            if (!validScannedData)
            {
                await MyUtils.AlertAsync(Strings.IssueDateNotFoundTryScanningAgainOrEnterDataManually, Strings.Attention, Strings.OK);
                Logger.GetLogger().Information($"Issue date recognition attempt for task ({_task?.Number}) on entry ({_entryType}) and form ({_FormFieldToSend?.FormGuid} - assigned to entry) failed");
            }
        }
        void ShowScanner()
        {
            // A missing page model, scenario list or "Ocr" scenario leaves the scanner closed.
            Scenario ocrScenario = PageModel?.Scenarios?.FirstOrDefault(s => string.Equals(s.Name, "Ocr", StringComparison.OrdinalIgnoreCase));
            if (ocrScenario != null)
            {
                // The scenario is selected by its own listed name, so the listed casing is passed
                // on even though the match ignored case.
                docReaderScanner.SelectScenario(ocrScenario.Name);
                docReaderScanner.ShowScanner(false);
            }
        }

        /// <summary>
        /// Normalizes a day/month/year string to "ddMMyyyy", or returns empty when it cannot. For
        /// example, "3.7.21" has one part when split on '/' and three when split on '.', so it
        /// becomes day "03", month "07" and year "2021", parses as "03/07/2021" and returns
        /// "03072021".
        /// </summary>
        private string HandleDate(string value, bool birthDate)
        {
			try
			{
                if (string.IsNullOrEmpty(value)) 
                    return "";

                string[] s = value.Split('/');
                // Dots are tried only when slashes give fewer than two parts; a value with neither
                // separator returns empty.
                if (s.Length < 2)
                    s = value.Split('.');

                if (s.Length < 2)
                    return "";

                string day = s[0];
                string month = s[1];
                // A value with only two parts fails at this index and reaches the catch, which
                // returns empty.
                string year = s[2];

                if (day.Length < 2)
                    day = "0" + day;
                if (month.Length < 2)
                    month = "0" + month;

                // Only two-digit years are expanded; other lengths are passed on unchanged to the
                // parses below.
                if (year.Length == 2)
                {
                    int yearInt = 0;
                    if (int.TryParse(year, out yearInt))
                    {
                        // For birth dates the 1900s are assumed, unless that puts the year more
                        // than 99 years back; for example, "05" is treated as 1905 only while the
                        // current year is at most 2004, otherwise it becomes 2005.
                        if (birthDate)
                        {
                            if (DateTime.Now.Year - (1900 + yearInt) > 99)
                                year = "20" + year;
                            else
                                year = "19" + year;
                        }
                        else
                        {
                            year = "20" + year;
                        }
                    }
                    else
                    {
                        // A non-numeric two-character year still gets "20" prepended, and the
                        // parses below then reject it.
                        year = "20" + year;
                    }
                }

                
                DateTime dt;

                // This first parse always reads the day before the month, and it only runs
                // when not right-to-left; the exact "ddMMyyyy" parse below is the fallback.
                if (!Config.IsRTL && DateTime.TryParseExact(day + "/" + month + "/" + year, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt))
                {
                    return dt.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
                }

                // The fallback joins the parts without separators and checks them against the
                // current culture. On success it returns the joined string as it is, not
                // reformatted.
                var date = day + month + year;
                if (DateTime.TryParseExact(date, 
                                            "ddMMyyyy", 
                                            System.Globalization.CultureInfo.CurrentCulture, 
                                            System.Globalization.DateTimeStyles.None, 
                                            out dt))
                {
                    return date;
                }
                return "";
            }
            catch (Exception)
			{
                return "";
            }
        }

        private async System.Threading.Tasks.Task HandleResults(IDocReaderScannerEvent e)
        {
            if (e.IsSuccess)
            {
                // Both dates are normalized as non-birth dates, so a two-digit year always gets
                // "20" prepended.
                string issueDate = HandleDate( e.DateOfIssue, false); ;
                string expirationDate = HandleDate(e.DateOfExpiry, false);

                // For type code "1012" only, a missing expiry date is replaced by today's date in
                // the same "ddMMyyyy" form.
                if (string.IsNullOrEmpty(expirationDate) && string.Equals("1012", e.DocumentTypeCode))
                {
                    expirationDate = DateTime.Now.ToString("ddMMyyyy");
                }

                // A present identity number must pass MyUtils.IsValidIsraeliID, and type codes
                // "11", "12", "1012" and "49" also require one.
                var notValidIdentityIdNumber = !String.IsNullOrEmpty(e.IdentityCardNumber) && !MyUtils.IsValidIsraeliID(e.IdentityCardNumber);
                var requiredIdentityIdNumber = e.DocumentTypeCode.In("11", "12", "1012", "49") && string.IsNullOrEmpty(e.IdentityCardNumber);
                if (string.IsNullOrEmpty(issueDate) || string.IsNullOrEmpty(expirationDate) || notValidIdentityIdNumber || requiredIdentityIdNumber)
                {
                    validScannedData = false;
                    SetDocumentRecognitionItem(e, "LastScanResult", "1");
                    _FormFieldToSend.Value = "1";
                }
                else
                {
                    validScannedData = true;
                    _FormFieldToSend.Value = "0";
                    // A new dictionary drops earlier items before the valid result is written.
                    // Values that are empty or null are skipped, so optional items may be absent.
                    _FormFieldToSend.DocumentRecognitionItems = new Dictionary<string, string>();
                    SetDocumentRecognitionItem(e, "LastScanResult", "0");
                    SetDocumentRecognitionItem(e, "IssueDate", issueDate);
                    SetDocumentRecognitionItem(e, "ExpirationDate", expirationDate);
                    SetDocumentRecognitionItem(e, "Identifier", e.Identifier);
                    SetDocumentRecognitionItem(e, "IdentityCardNumber", e.IdentityCardNumber);
                    SetDocumentRecognitionItem(e, "DocumentNumber", e.DocumentNumber);
                    SetDocumentRecognitionItem(e, "DocumentTypeCode", e.DocumentTypeCode);
                    SetDocumentRecognitionItem(e, "DocumentTypeName", e.DocumentTypeName);

                    StringBuilder sb = new StringBuilder();
                    // The display text lists only the two dates, one "Key - value" line each; both
                    // are present here because they were checked as non-empty.
                    foreach (var item in _FormFieldToSend.DocumentRecognitionItems)
                    {
                        if (item.Key.Equals("IssueDate") || item.Key.Equals("ExpirationDate"))
                        {
                            sb.Append(item.Key + " - " + item.Value + " " + Environment.NewLine);
                        }
                    }
                    _FormFieldToSend.DocumentRecognitionDisplay = sb.ToString();

                    // When the scan carries image bytes, every earlier file of this field is
                    // deleted from storage and from the list, so the scanned image becomes its
                    // only file.
                    if (e.DocumentField != null && _FormFieldToSend.DocumentRecognitionDisplay != null)
                    {
                        if (_FormFieldToSend?.Files != null)
                        {
                            foreach (var file in _FormFieldToSend.Files)
                            {
                                _filesService.Delete(file);
                            }
                            _FormFieldToSend.Files.Clear();
                        }

                        Stream fileStream = new MemoryStream(e.DocumentField);
                        await StreamToFile(fileStream);
                    }
                }
            }
            else
            {
                SetDocumentRecognitionItem(e, "LastScanResult", "1");
                _FormFieldToSend.Value = "1";
            }
        }

        /// <summary>
        /// Inserts or overwrites the entry for itemName. An empty or null value leaves any existing
        /// entry unchanged, and the dictionary is created on first use.
        /// </summary>
        void SetDocumentRecognitionItem(IDocReaderScannerEvent e, string itemName, string itemValue)
        {
            if (_FormFieldToSend.DocumentRecognitionItems == null)
                _FormFieldToSend.DocumentRecognitionItems = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(itemValue))
            {
                if (_FormFieldToSend.DocumentRecognitionItems.ContainsKey(itemName))
                {
                    _FormFieldToSend.DocumentRecognitionItems[itemName] = itemValue;
                }
                else
                {
                    _FormFieldToSend.DocumentRecognitionItems.Add(itemName, itemValue);
                }
            }
        }
        /// <summary>
        /// Saves the image bytes as a new image file of this field and row in this outbox, then
        /// refreshes the field's file list, count text and button flag. Exceptions are reported
        /// through TrackEvent and not rethrown.
        /// </summary>
        public async Task<bool> StreamToFile(Stream stream)
		{
			try
			{
                using (MemoryStream mem = new MemoryStream())
                {
                    // Rewinding needs a seekable stream. The caller's stream is closed and
                    // disposed here once it has been copied.
                    stream.Position = 0;
                    stream.CopyTo(mem);
                    stream.Close();
                    stream.Dispose();

                    byte[] data = mem.ToArray();
                    // The larger configured capture dimension is passed as both bounds of the
                    // stored image, and the thumbnail gets 300 by 300.
                    int maxSize = Math.Max(Config.CapturedImageHeight, Config.CapturedImageWidth);
                    string description = "";

                    byte[] dataThumb = MyUtils.ResizeBitmap(data, 300, 300);
                    data = MyUtils.ResizeBitmap(data, maxSize, maxSize);

                    DateTime dt = MyUtils.GetCurrentDateTime();
                    Location location = MyUtils.GetLastKnownLocation();
                    File file = new File(Guid.NewGuid(), _FormFieldToSend.Guid, _outboxGuid, data, dataThumb, FileType.Image, dt, location, "", _FormFieldToSend.CurrentRowNum, "", description);

                    if (_FormFieldToSend.Files == null)
                        _FormFieldToSend.Files = new List<File>();

                    // Insert takes the file by reference. Data is cleared after storing, so the
                    // in-memory list matches the data-less files loaded in the constructor.
                    _filesService.Insert(ref file);
                    file.Data = null;
                    _FormFieldToSend.Files.Add(file);
                    // The count comes from the files service, not from the list, and is shown as
                    // the number followed by the PicturesTaken text.
                    int numOfFiles = _filesService.GetNumOfFiles(_FormFieldToSend.Guid, _outboxGuid);
                    _FormFieldToSend.NumOfFilesString = string.Format("{0} {1}", numOfFiles, Strings.PicturesTaken);
                    _FormFieldToSend.IsShowBothCameraAndGalleryButtons = _FormFieldToSend.GetIsShowBothCameraAndGalleryButtons();
                    dataThumb = null;
                    data = null;
                }
            }
			catch (Exception err)
			{
                MyUtils.TrackEvent("Document Reader Scanner ", "StreamToFile:" + err.Message, "Exception Occurred");
			}

            return false;
        }
    }
}
