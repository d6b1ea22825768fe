/*
 * Turns a filled-in form into a read-only list of review items that a page can bind to, lets the
 * user capture or clear signatures on that list, and then sends the entry. The constructor stores
 * its inputs and calls GenerateFormReview, which maps each field to a label/value, image, table,
 * page-break or signature item; tables go through GenerateFormReviewTable and
 * GetFormFieldToSendValue. Signature items carry OnSignatureCaptured and OnDeleteFile callbacks,
 * which update the matching item in FormReviewItems in place. SendCommand checks required
 * signatures with IsValidForm, inserts captured ones as files with SaveSignaturesToDB, closes the
 * modal and then runs the send callback.
 */
using Acr.UserDialogs;
using Autofac;
using EldaVio.DataModels;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
    public partial class FormReviewPageModelX1 : BasePageModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Rebuilt on every GenerateFormReview call, and later read and changed in place by the
        /// signature callbacks, the validation and the save.
        /// </summary>
        List<IFormReviewable> _formReviewItems;
        string _formName;

        readonly INavigation _navigation;
        /// <summary>
        /// Signature fields flagged DisplayInFormReviewScreen, held back during the main pass so
        /// they can be added after all other items.
        /// </summary>
        List<FormFieldToSend> _signatures;
        readonly IFilesService _filesService;
        /// <summary>
        /// Identifies the outbox entry whose thumbnails are read and under which captured signature
        /// files are stored.
        /// </summary>
        readonly Guid _outboxItemGuid;
        /// <summary>
        /// Called after a valid form has been saved and the modal popped; it is run on a
        /// thread-pool thread and waited for.
        /// </summary>
        readonly Action _onSendEntry;
        readonly FormToSend _form;
        readonly Func<Shared.Enums.SendEntryAnimationState, System.Threading.Tasks.Task> _activateSendAnimation;

        public event PropertyChangedEventHandler PropertyChanged;

        public List<IFormReviewable> FormReviewItems
        {
            get { return _formReviewItems; }
            set
            {
                // List<T> does not override Equals, so this compares references: setting the same
                // list instance again raises no notification, and neither do later Add calls on
                // the stored list.
                if (Equals(_formReviewItems, value))
                {
                    return;
                }

                _formReviewItems = value;

                OnPropertyChanged();
            }
        }

        public string FormName
        {
            get { return _formName; }
            set
            {
                // Ordinal comparison, so names that differ only in case or culture-specific form
                // still count as changes and notify.
                if (string.Equals(_formName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _formName = value;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Both commands are expression-bodied, so every read of the property creates a new
        /// Command; whether popping is allowed comes from CanPopPage.
        /// </summary>
        public ICommand BackCommand => new Command(async () => await Shared.Globals.MyUtils.NavigationPopModalAsync(_navigation), () => CanPopPage());
        /// <summary>
        /// The can-execute check is !InJob(), and StartJob runs before any work is queued on the
        /// main thread.
        /// </summary>
        public ICommand SendCommand => new Command(() =>
        {
            StartJob();

            Device.BeginInvokeOnMainThread(async () =>
            {
                Shared.Globals.MyUtils.ShowLoading(Globals.Strings.Loading);

                // Validation comes first, so nothing is saved and the modal stays open when a
                // required signature is missing.
                if (IsValidForm(out string errorMessage))
                {
                    // Signatures are inserted before the modal closes and before _onSendEntry
                    // runs, so their file records already exist when the send callback executes.
                    SaveSignaturesToDB();

                    await Shared.Globals.MyUtils.NavigationPopModalAsync(_navigation);

                    // Task.Run queues the callback on the thread pool and Wait blocks this
                    // main-thread continuation until it finishes, so the loading indicator stays
                    // up until the send callback is done.
                    System.Threading.Tasks.Task.Run(_onSendEntry).Wait();
                }
                else
                {
                    await Shared.Globals.MyUtils.AlertAsync(errorMessage, Globals.Strings.Attention, Globals.Strings.OK);
                }

                // Runs on both the valid and the invalid path, after the alert has been dismissed
                // in the invalid case.
                Shared.Globals.MyUtils.HideLoading();

                EndJob();
            });
        }, () => !InJob());


        public FormReviewPageModelX1(Action onSendEntry, INavigation navigation, FormToSend form, Guid outboxItemGuid)
        {
            // The files service is resolved from the container here rather than passed in; it is
            // used for thumbnails when the review is built and for inserting signature files.
            _filesService = Globals.IOCContainer.Container.Resolve<IFilesService>();

            _onSendEntry = onSendEntry;
            _navigation = navigation;
            FormName = form.Name;
            _outboxItemGuid = outboxItemGuid;
            _form = form;

            // Called last because it reads _form, _outboxItemGuid, _navigation and _filesService,
            // which must all be assigned first.
            GenerateFormReview();
        }

        public void GenerateFormReview()
        {
            // Both lists are replaced, so calling this again discards earlier items, including any
            // captured but unsaved signature images.
            _signatures = new List<FormFieldToSend>();
            FormReviewItems = new List<IFormReviewable>();

            List<byte[]> images = null;

            _form.FormFieldsToSend.ForEach((ffts) =>
            {
                // Signature and page-break fields are kept even when hidden; every other field
                // type appears only when visible.
                if (ffts.IsVisible || ffts.Type == FormFieldType.Signature || ffts.Type == FormFieldType.PageBreak)
                {
                    switch (ffts.Type)
                    {
                        case FormFieldType.Pictures:
                            // Thumbnails are looked up by outbox entry and field Guid, so each
                            // Pictures field gets its own image list.
                            images = _filesService.GetFormFieldThumbnails(_outboxItemGuid, ffts.Guid);
                            FormReviewItems.Add(new FormReviewImages(ffts.Label, images));
                            break;

                        case FormFieldType.Signature:
                            // Flagged signatures are deferred to the end of the list, while
                            // unflagged ones appear in form order; both kinds become the same
                            // FormReviewSignature item.
                            if (ffts.CheckFlags(FormFieldFlags.DisplayInFormReviewScreen))
                            {
                                _signatures.Add(ffts);
                            }
                            else
                            {
                                FormReviewItems.Add(new FormReviewSignature(_navigation, ffts, OnSignatureCaptured, OnDeleteFile) { Label = ffts.Label });
                            }
                            break;

                        case FormFieldType.Table:
                        case FormFieldType.StaticTable:
                            // A Table's first row is treated as the header, so it needs at least
                            // two rows to have any data; a StaticTable needs only one row. For
                            // example, a Table with just its header row is left out of the review.
                            if ((ffts.Type == FormFieldType.Table && ffts.TableRows.Count > 1) ||
                                (ffts.Type == FormFieldType.StaticTable && ffts.TableRows.Count > 0))
                            {
                                FormReviewItems.Add(GenerateFormReviewTable(ffts.Label, ffts.TableRows, ffts.Type == FormFieldType.StaticTable));
                            }
                            break;

                        case FormFieldType.ComboBox:
                            // Only the email subtype shows ValueBehind; other combo boxes show
                            // Value. Inside tables, GetFormFieldToSendValue always uses
                            // ValueBehind for combo boxes.
                            if (ffts.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email)
                            {
                                FormReviewItems.Add(new LabelValue() { Label = ffts.Label, Value = ffts.ValueBehind });
                            }
                            else
                            {
                                FormReviewItems.Add(new LabelValue() { Label = ffts.Label, Value = ffts.Value });
                            }
                            break;

                        case FormFieldType.Label:
                        case FormFieldType.Header:
                            // Labels and headers show their text from ValueBehind as the item
                            // label and set no value.
                            FormReviewItems.Add(new LabelValue() { Label = ffts.ValueBehind });
                            break;

                        case FormFieldType.PageBreak:
                            FormReviewItems.Add(new FormReviewPageBreak() { Label = ffts.Label });
                            break;

                        case FormFieldType.DateTime:
                            // DateTime and CurrentLocation values go through the same formatting
                            // as table cells.
                            FormReviewItems.Add(new LabelValue() { Label = ffts.Label, Value = GetFormFieldToSendValue(ffts) });
                            break;

                        case FormFieldType.CurrentLocation:
                            FormReviewItems.Add(new LabelValue() { Label = ffts.Label, Value = GetFormFieldToSendValue(ffts) });
                            break;

                        default:
                            // Every other type, RadioList included, shows the raw Value; inside
                            // tables RadioList cells show ValueBehind.
                            FormReviewItems.Add(new LabelValue() { Label = ffts.Label, Value = ffts.Value });
                            break;
                    }
                }
            });

            // Appends the deferred signatures after all other items, in the order they occurred in
            // the form.
            _signatures.ForEach((ffts) =>
            {
                FormReviewItems.Add(new FormReviewSignature(_navigation, ffts, OnSignatureCaptured, OnDeleteFile) { Label = ffts.Label });
            });
        }

        /// <summary>
        /// Converts a list of rows into fixed-slot grid rows, with at most 30 columns. Cell x lands
        /// in ItemN with N = x + 1, and any cells past the 30th are ignored because the switch has
        /// no case for them.
        /// </summary>
        private DataGridTempInfoList GenerateFormReviewTable(string label, List<List<FormFieldToSend>> table, bool isStaticTable)
        {
            List<FormReviewDataGrid> tableItemSource = new List<FormReviewDataGrid>();

            // A non-static table skips row 0 because that row is its header. A static table also
            // shows row 0 as data, yet row 0 still supplies the column headers.
            for (int y = isStaticTable ? 0 : 1; y < table.Count; y++)
            {
                var row = table[y];

                FormReviewDataGrid formReviewDataGrid = new FormReviewDataGrid();

                // The loop is 1-based to match the property names, so row[x - 1] is read. A row
                // with 3 cells fills Item1 to Item3 and leaves the rest unset, which means rows
                // may have different lengths.
                for (int x = 1; x <= row.Count; x++)
                {
                    switch (x)
                    {
                        case 1:
                            formReviewDataGrid.Item1 = GetFormFieldToSendValue(row[0]); break;

                        case 2:
                            formReviewDataGrid.Item2 = GetFormFieldToSendValue(row[1]); break;

                        case 3:
                            formReviewDataGrid.Item3 = GetFormFieldToSendValue(row[2]); break;

                        case 4:
                            formReviewDataGrid.Item4 = GetFormFieldToSendValue(row[3]); break;

                        case 5:
                            formReviewDataGrid.Item5 = GetFormFieldToSendValue(row[4]); break;

                        case 6:
                            formReviewDataGrid.Item6 = GetFormFieldToSendValue(row[5]); break;

                        case 7:
                            formReviewDataGrid.Item7 = GetFormFieldToSendValue(row[6]); break;

                        case 8:
                            formReviewDataGrid.Item8 = GetFormFieldToSendValue(row[7]); break;

                        case 9:
                            formReviewDataGrid.Item9 = GetFormFieldToSendValue(row[8]); break;

                        case 10:
                            formReviewDataGrid.Item10 = GetFormFieldToSendValue(row[9]); break;

                        case 11:
                            formReviewDataGrid.Item11 = GetFormFieldToSendValue(row[10]); break;

                        case 12:
                            formReviewDataGrid.Item12 = GetFormFieldToSendValue(row[11]); break;

                        case 13:
                            formReviewDataGrid.Item13 = GetFormFieldToSendValue(row[12]); break;

                        case 14:
                            formReviewDataGrid.Item14 = GetFormFieldToSendValue(row[13]); break;

                        case 15:
                            formReviewDataGrid.Item15 = GetFormFieldToSendValue(row[14]); break;

                        case 16:
                            formReviewDataGrid.Item16 = GetFormFieldToSendValue(row[15]); break;

                        case 17:
                            formReviewDataGrid.Item17 = GetFormFieldToSendValue(row[16]); break;

                        case 18:
                            formReviewDataGrid.Item18 = GetFormFieldToSendValue(row[17]); break;

                        case 19:
                            formReviewDataGrid.Item19 = GetFormFieldToSendValue(row[18]); break;

                        case 20:
                            formReviewDataGrid.Item20 = GetFormFieldToSendValue(row[19]); break;

                        case 21:
                            formReviewDataGrid.Item21 = GetFormFieldToSendValue(row[20]); break;

                        case 22:
                            formReviewDataGrid.Item22 = GetFormFieldToSendValue(row[21]); break;

                        case 23:
                            formReviewDataGrid.Item23 = GetFormFieldToSendValue(row[22]); break;

                        case 24:
                            formReviewDataGrid.Item24 = GetFormFieldToSendValue(row[23]); break;

                        case 25:
                            formReviewDataGrid.Item25 = GetFormFieldToSendValue(row[24]); break;

                        case 26:
                            formReviewDataGrid.Item26 = GetFormFieldToSendValue(row[25]); break;

                        case 27:
                            formReviewDataGrid.Item27 = GetFormFieldToSendValue(row[26]); break;

                        case 28:
                            formReviewDataGrid.Item28 = GetFormFieldToSendValue(row[27]); break;

                        case 29:
                            formReviewDataGrid.Item29 = GetFormFieldToSendValue(row[28]); break;

                        case 30:
                            formReviewDataGrid.Item30 = GetFormFieldToSendValue(row[29]); break;
                    }
                }

                tableItemSource.Add(formReviewDataGrid);
            }

            var retVal = new DataGridTempInfoList(tableItemSource, label);

            // Headers come from the first row's labels, whatever the table type. This needs at
            // least one row, which the caller guarantees for both table types.
            var tableHeader = table[0];

            // Header count follows the first row only; a data row longer than the header gets
            // values in columns that have no header text.
            for (int x = 1; x <= tableHeader.Count; x++)
            {
                switch (x)
                {
                    case 1:
                        retVal.ColumnHeader1 = GetFormFieldToSendLabel(tableHeader[0]); break;

                    case 2:
                        retVal.ColumnHeader2 = GetFormFieldToSendLabel(tableHeader[1]); break;

                    case 3:
                        retVal.ColumnHeader3 = GetFormFieldToSendLabel(tableHeader[2]); break;

                    case 4:
                        retVal.ColumnHeader4 = GetFormFieldToSendLabel(tableHeader[3]); break;

                    case 5:
                        retVal.ColumnHeader5 = GetFormFieldToSendLabel(tableHeader[4]); break;

                    case 6:
                        retVal.ColumnHeader6 = GetFormFieldToSendLabel(tableHeader[5]); break;

                    case 7:
                        retVal.ColumnHeader7 = GetFormFieldToSendLabel(tableHeader[6]); break;

                    case 8:
                        retVal.ColumnHeader8 = GetFormFieldToSendLabel(tableHeader[7]); break;

                    case 9:
                        retVal.ColumnHeader9 = GetFormFieldToSendLabel(tableHeader[8]); break;

                    case 10:
                        retVal.ColumnHeader10 = GetFormFieldToSendLabel(tableHeader[9]); break;

                    case 11:
                        retVal.ColumnHeader11 = GetFormFieldToSendLabel(tableHeader[10]); break;

                    case 12:
                        retVal.ColumnHeader12 = GetFormFieldToSendLabel(tableHeader[11]); break;

                    case 13:
                        retVal.ColumnHeader13 = GetFormFieldToSendLabel(tableHeader[12]); break;

                    case 14:
                        retVal.ColumnHeader14 = GetFormFieldToSendLabel(tableHeader[13]); break;

                    case 15:
                        retVal.ColumnHeader15 = GetFormFieldToSendLabel(tableHeader[14]); break;

                    case 16:
                        retVal.ColumnHeader16 = GetFormFieldToSendLabel(tableHeader[15]); break;

                    case 17:
                        retVal.ColumnHeader17 = GetFormFieldToSendLabel(tableHeader[16]); break;

                    case 18:
                        retVal.ColumnHeader18 = GetFormFieldToSendLabel(tableHeader[17]); break;

                    case 19:
                        retVal.ColumnHeader19 = GetFormFieldToSendLabel(tableHeader[18]); break;

                    case 20:
                        retVal.ColumnHeader20 = GetFormFieldToSendLabel(tableHeader[19]); break;

                    case 21:
                        retVal.ColumnHeader21 = GetFormFieldToSendLabel(tableHeader[20]); break;

                    case 22:
                        retVal.ColumnHeader22 = GetFormFieldToSendLabel(tableHeader[21]); break;

                    case 23:
                        retVal.ColumnHeader23 = GetFormFieldToSendLabel(tableHeader[22]); break;

                    case 24:
                        retVal.ColumnHeader24 = GetFormFieldToSendLabel(tableHeader[23]); break;

                    case 25:
                        retVal.ColumnHeader25 = GetFormFieldToSendLabel(tableHeader[24]); break;

                    case 26:
                        retVal.ColumnHeader26 = GetFormFieldToSendLabel(tableHeader[25]); break;

                    case 27:
                        retVal.ColumnHeader27 = GetFormFieldToSendLabel(tableHeader[26]); break;

                    case 28:
                        retVal.ColumnHeader28 = GetFormFieldToSendLabel(tableHeader[27]); break;

                    case 29:
                        retVal.ColumnHeader29 = GetFormFieldToSendLabel(tableHeader[28]); break;

                    case 30:
                        retVal.ColumnHeader30 = GetFormFieldToSendLabel(tableHeader[29]); break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gives the display text for a field, used for table cells and for top-level DateTime and
        /// CurrentLocation items. Types that are not handled fall through to the raw Value.
        /// </summary>
        private string GetFormFieldToSendValue(FormFieldToSend ffts)
        {
            switch (ffts.Type)
            {
                case FormFieldType.DateTime:

                    // The subtype picks date-only, time-only or full date-and-time output. Day and
                    // month names and the separators follow the current culture.
                    switch (ffts.SubTypeAsEnum)
                    {
                        case FormFieldSubType.TextboxSubType_Email:
                            return ffts.Date.ToString("ddd, dd MMM yyyy");

                        case FormFieldSubType.TextboxSubType_DigitsOnly:
                            return ffts.Date.ToString("HH:mm");

                        default:
                            return ffts.Date.ToString("ddd, dd MMM yyyy, HH:mm");
                    }

                case FormFieldType.ComboBox:
                case FormFieldType.RadioList:
                    return ffts.ValueBehind;

                case FormFieldType.CurrentLocation:
                    {
                        // Needs exactly two commas, meaning three parts. For example,
                        // "51.5,-0.12,0.4" becomes the two coordinates on separate lines followed
                        // by ".4M", because "#.##" drops a leading zero and keeps up to two
                        // decimals.
                        if (!string.IsNullOrEmpty(ffts.Value) && Regex.Matches(ffts.Value, ",").Count == 2)
                        {
                            try
                            {
                                var locationValues = ffts.Value.Split(',');
                                // The third part is parsed with the current culture; if parsing
                                // fails, the catch below returns an empty string rather than
                                // throwing.
                                double horizontalAccuracyInMeters = double.Parse(locationValues[2]);

                                return string.Format("{0}\n{1}\n{2:#.##}M", locationValues[0], locationValues[1], horizontalAccuracyInMeters);
                            }
                            catch
                            {
                                return "";
                            }
                        }
                        else
                        {
                            return "";
                        }
                    }
            }

            return ffts.Value;
        }

        /// <summary>
        /// Every field type currently returns its Label; the switch only has a default case.
        /// </summary>
        private string GetFormFieldToSendLabel(FormFieldToSend ffts)
        {
            switch (ffts.Type)
            {
                default:
                    return ffts.Label;
            }
        }

        /// <summary>
        /// Called with the captured image stream. It resets the stream to position 0 before
        /// copying, so the stream must support seeking, and reading starts from the beginning
        /// whatever was read before.
        /// </summary>
        private void OnSignatureCaptured(FormFieldToSend formFieldToSend, Stream stream)
        {
            MemoryStream ms = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(ms);
            byte[] memoryStreamAsBytes = ms.ToArray();

            // The full image is resized to a square whose side is the larger configured signature
            // dimension. For example, a height of 200 and a width of 400 give 400 by 400.
            int imageSize = System.Math.Max(Shared.Globals.Config.SignatureImageHeight, Shared.Globals.Config.SignatureImageWidth);

            // Matches by field Guid and takes the first signature item that matches; other item
            // types are skipped.
            FormReviewSignature formReviewSignature = FormReviewItems.Find((x) =>
            {
                if (x is FormReviewSignature temp)
                {
                    return temp.FormFieldToSendGuid.Equals(formFieldToSend.Guid);
                }
                return false;
            }) as FormReviewSignature;

            if (formReviewSignature != null)
            {
                // Clearing the prompt text and setting SignatureImage marks the signature as
                // captured, which is what IsValidForm and SaveSignaturesToDB check.
                formReviewSignature.SignatureText = "";
                formReviewSignature.SignatureImage = Shared.Globals.MyUtils.ResizeBitmap(memoryStreamAsBytes, imageSize, imageSize); // scale to save memory
                formReviewSignature.SignatureThumbnail = Shared.Globals.MyUtils.ResizeBitmap(memoryStreamAsBytes, 150, 150);
            }

            // The capture modal is popped whether or not a matching item was found; the returned
            // task is not awaited.
            Shared.Globals.MyUtils.NavigationPopModalAsync(_navigation);
        }

        /// <summary>
        /// Puts a signature item back in its uncaptured state, so validation treats it as missing
        /// again and the save skips it.
        /// </summary>
        private void OnDeleteFile(FormFieldToSend formFieldToSend)
        {
            var retVal = FormReviewItems.Find((x) =>
            {
                if (x is FormReviewSignature temp)
                {
                    return temp.FormFieldToSendGuid.Equals(formFieldToSend.Guid);
                }
                return false;
            }) as FormReviewSignature;

            if (retVal != null)
            {
                retVal.SignatureText = Globals.Strings.PressToCaptureSignature;
                retVal.SignatureImage = null;
                retVal.SignatureThumbnail = null;
            }
        }

        /// <summary>
        /// Inserts only items that have an image, each as a new file record with a fresh Guid and
        /// linked to the field and the outbox entry. Calling this twice inserts the same signatures
        /// twice.
        /// </summary>
        private void SaveSignaturesToDB()
        {
            FormReviewItems.ForEach((f) =>
            {
                if (f is FormReviewSignature temp)
                {
                    if (temp.SignatureImage != null)
                    {
                        // The image and thumbnail are the resized bytes produced in
                        // OnSignatureCaptured, not the original capture.
                        Shared.DataModels.DatabaseTables.File file = new Shared.DataModels.DatabaseTables.File(Guid.NewGuid(), temp.FormFieldToSendGuid, _outboxItemGuid, temp.SignatureImage, temp.SignatureThumbnail, FileType.Signature, Shared.Globals.MyUtils.GetCurrentDateTime(true, false), null, "", -1, "", "");
                        _filesService.Insert(ref file);
                    }
                }
            });
        }

        /// <summary>
        /// Fails if any required signature has no image. Every item is checked and the message is
        /// overwritten each time, so the returned message names the last missing signature in list
        /// order, and deferred signatures come last.
        /// </summary>
        private bool IsValidForm(out string errorMessage)
        {
            string message = null;
            bool retVal = true;

            FormReviewItems.ForEach((f) =>
            {
                if (f is FormReviewSignature temp)
                {
                    if (temp.IsRequired)
                    {
                        if (temp.SignatureImage == null)
                        {
                            message = string.Format(Globals.Strings.FieldIsRequired, temp.Label);
                            retVal = false;
                        }
                    }
                }
            });

            // The error message is null when every required signature is present.
            errorMessage = message;
            return retVal;
        }
    }
}
