using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml.Linq;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Network;
using Xamarin.Forms;
using Autofac;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;
using Task = System.Threading.Tasks.Task;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// Building the form's pages and fields, its outbox item, the checks before sending, and the
    /// actions of the fields that need the page (location, video, scanner, web services, review).
    /// </summary>
    public partial class FormFieldsPageModelX1 : BasePageModel
    {
        // Assets tables and live-link readers come with installations whose forms carry them; no
        // field of these forms is one, so both stay unset.
        private interface IAssetsService
        {
            void UpdateValues(string companyCode);
            object GetAssetsList();
        }

        private interface ILiveLink
        {
            void StopConnection();
        }

        private IAssetsService _assetsService;
        private object _assets;
        private string _companyCode;
        private ILiveLink _liveLink;

        public bool NFCIsListening { get; set; }
        public string EntryScanResultData { get; set; }
        public string EntryScanResultDataCapoosim { get; set; }
        public List<string> EntryScanResults { get; set; }

        // The web-service answer being applied and the next table row it adds.
        private WebServiceCallResponse res;
        private int rowIndex;

        /// <summary>
        /// True while a saved entry is edited: its new outbox item replaces the one saved before.
        /// </summary>
        private bool IsEditingMode => _oldOutboxItemGuid != Guid.Empty;

        /// <summary>
        /// The title bar's chat button: the chat opens with the form's task.
        /// </summary>
        public ICommand ChatCommand => new Command(() => OpenChat(_task));

        private readonly INetworkConnectionService _networkConnectionService = IOCContainer.Container.Resolve<INetworkConnectionService>();

        private void VerifyPropertyChangedHandler([CallerMemberName] string propertyName = "")
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Pictures edited on this device and kept for the forms that may take them from the
        /// gallery.
        /// </summary>
        private IEnumerable<string> GetEditedImagesPaths()
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EditedImages");
            return Directory.Exists(folder) ? Directory.EnumerateFiles(folder) : Enumerable.Empty<string>();
        }

        private IEnumerable<FormFieldToSend> GetAssetsTableIDs(List<FormFieldToSend> formFields)
        {
            return Enumerable.Empty<FormFieldToSend>();
        }

        // ==========================================================================================================================================
        // Loading

        /// <summary>
        /// Builds the pages, fields and outbox item once, when the page first appears.
        /// </summary>
        public async Task PreLoad()
        {
            if (_preLoaded)
            {
                return;
            }

            InitCommands();
            RegisterMessagingCenter();

            Init(_task, false, false, _barcode, _tokensId);
            EvaluateVisibilityAndCalcFormulaOnFormFields();
            ViewedFormFieldsListPageX1 = FormFieldsListPages.FirstOrDefault();
            LastOutboxItemData = _outboxItem?.Data;

            // The field the form names opens as the form opens.
            if (!string.IsNullOrEmpty(SelectedForm.AutoActivateFieldId))
            {
                FormFieldToActivate = AllFormFields.Find(f => f.ID == SelectedForm.AutoActivateFieldId);
            }

            // The form is saved as a draft every minute while it is open.
            _timerSaveForm = new Globals.Timer(o => UpdateOutboxItem(OutboxItemStatus.InProgress, MyUtils.IsTaskEntry(_entryType)), null, 60000, 60000);

            _preLoaded = true;
            _finishedLoadingTime = DateTime.Now;
            await Task.CompletedTask;
        }

        /// <summary>
        /// Recalculates what the fields show; the first load also goes back to the first page.
        /// </summary>
        public void RefreshFields(bool firstLoad)
        {
            if (FormFieldsListPages == null)
            {
                return;
            }

            EvaluateVisibilityAndCalcFormulaOnFormFields();
            if (firstLoad || ViewedFormFieldsListPageX1 == null)
            {
                ViewedFormFieldsListPageX1 = FormFieldsListPages.FirstOrDefault();
            }
        }

        private void InitCommands()
        {
            BackCommand = new Command(() => BackPressed?.Invoke(this, EventArgs.Empty));
            SendCommand = new Command(async () =>
            {
                if (_isOnSending)
                {
                    return;
                }
                _isOnSending = true;
                try
                {
                    await OnSendCommand();
                }
                finally
                {
                    _isOnSending = false;
                }
            });
            PageBackCommand = new Command(() =>
            {
                var index = FormFieldsListPages.IndexOf(ViewedFormFieldsListPageX1);
                if (index > 0)
                {
                    ViewedFormFieldsListPageX1 = FormFieldsListPages[index - 1];
                }
            });
            PageForwardCommand = new Command(async () =>
            {
                var index = FormFieldsListPages.IndexOf(ViewedFormFieldsListPageX1);
                if (index < 0 || index >= FormFieldsListPages.Count - 1)
                {
                    return;
                }

                // A page that asks for validation is left only with its fields valid.
                if (ViewedFormFieldsListPageX1.IsPageRequiredValidation)
                {
                    foreach (var ffts in ViewedFormFieldsListPageX1.FormFields)
                    {
                        if (!ffts.IsValidFormField(out var errorMessage, _task, AllFormFields))
                        {
                            await MyUtils.AlertAsync(errorMessage, Strings.Attention, Strings.OK);
                            _scrollTo(ffts, ScrollToPosition.Center, false);
                            return;
                        }
                    }
                }
                ViewedFormFieldsListPageX1 = FormFieldsListPages[index + 1];
            });
            // The task's items: counted item by item for tasks that take quantities only, else
            // chosen from the catalog.
            CatalogItemsCommand = new Command(async () =>
            {
                if (_task == null)
                {
                    return;
                }
                if (_task.CheckFlags(TaskFlags.UseQuantityOnlyCatalogItemEntryForm))
                {
                    await _navigation.PushModalAsyncSingle(new TaskItemsPageX1(this, ref _task, _entryType, _tasks, ref _isBTBeaconInRange));
                }
                else
                {
                    await _navigation.PushModalAsyncSingle(new TaskCatalogItemsPageX1(ref _task, _entryType));
                }
            });
            DownlodPhotosFromGalleryCommand = new Command(async () => await DownloadEditedImages());
        }

        /// <summary>
        /// Puts the edited pictures into the form's first picture field, replacing its pictures
        /// once the user agrees.
        /// </summary>
        private async Task DownloadEditedImages()
        {
            var picturesField = AllFormFields.Find(f => f.Type == FormFieldType.Pictures && f.IsVisible);
            var paths = GetEditedImagesPaths().ToList();
            if (picturesField == null || !paths.Any())
            {
                return;
            }
            if (!await MyUtils.ConfirmAsync(Strings.SureWantToReplacePicturesWithEditedPictures, Strings.Attention, Strings.Yes, Strings.No))
            {
                return;
            }

            _filesService.GetFormFieldFilesWithoutData(_outboxItem.Guid, picturesField.Guid).ForEach(f => _filesService.Delete(f));
            foreach (var path in paths)
            {
                var fileDate = System.IO.File.GetLastWriteTime(path);
                var file = new File(Guid.NewGuid(), picturesField.Guid, _outboxItem.Guid, System.IO.File.ReadAllBytes(path), null, FileType.Image, fileDate, null,
                    Path.GetFileName(path), picturesField.CurrentRowNum, "", "");
                _filesService.Insert(ref file);
            }
            picturesField.Files = _filesService.GetFormFieldFilesWithoutData(_outboxItem.Guid, picturesField.Guid);
            picturesField.NumOfFilesString = $"{picturesField.Files.Count} {Strings.PicturesTaken}";
        }

        private void SetTitle(Form form)
        {
            Title = form.Name;
            if (_tasks != null && _tasks.Count > 1)
            {
                CurrentTaskTitle = $"{_task?.DisplayRow1} ({_tasks.Count})";
            }
            else
            {
                CurrentTaskTitle = _task?.DisplayRow1;
            }
        }

        /// <summary>
        /// The task's catalog items start empty when it has none, so the catalog fields can add to
        /// them.
        /// </summary>
        private void InitCatalogItems()
        {
            if (_task != null && _task.CatalogItems == null)
            {
                _task.CatalogItems = new System.Collections.ObjectModel.ObservableCollection<CatalogItem>();
            }
            catalogItemsTotalPriceField = null;
        }

        /// <summary>
        /// Builds the fields of the form in pages: a page break starts a new page titled by its
        /// label. Each field gets its initial value (a barcode that opened the form, a token value,
        /// the customer) and its actions.
        /// </summary>
        private void InitFormFields(Form form, Poi customerPoi, OutboxItem outboxItem, string barcode,
            out bool hasVisibleExpression, out bool hasLabelWithFormula, Dictionary<string, string> tokensId = null)
        {
            hasVisibleExpression = false;
            hasLabelWithFormula = false;

            var formFields = form.FormFields?.FindAll(f => f.ParentFieldGuid == Guid.Empty) ?? _formsService.GetFormFields(form.Guid, Guid.Empty);
            var page = new FormFieldsListPageX1("", false) { FormFieldsVisible = new List<FormFieldToSend>() };
            var pages = new List<FormFieldsListPageX1> { page };
            var allFields = new List<FormFieldToSend>();

            foreach (var formField in formFields)
            {
                if (formField.Type == FormFieldType.PageBreak)
                {
                    page = new FormFieldsListPageX1(formField.Label, formField.CheckFlags(FormFieldFlags.Required)) { FormFieldsVisible = new List<FormFieldToSend>() };
                    pages.Add(page);
                    continue;
                }

                var ffts = new FormFieldToSend(formField);
                // A table's first row holds its columns, which every row it gets copies.
                if (ffts.Type == FormFieldType.Table)
                {
                    ffts.TableRows.Add(_formsService.GetFormFields(form.Guid, ffts.Guid).Select(column => new FormFieldToSend(column, ffts.Guid.ToString())).OrderBy(column => column.Order).ToList());
                }
                hasVisibleExpression |= !string.IsNullOrEmpty(ffts.VisibleExpression);
                hasLabelWithFormula |= ffts.Type == FormFieldType.Label && ffts.Label != null && ffts.Label.Contains("{") && ffts.Label.Contains("}");
                page.FormFields.Add(ffts);
                allFields.Add(ffts);
            }

            foreach (var ffts in allFields)
            {
                ffts.Init(_navigation, _formsService, _employeesService, _tasksService, OnFormFieldCommand, OnBarCodeScanRequest, null, null,
                    form.Guid, _task, _entryType, customerPoi, null, _bid, null, allFields);

                if (tokensId != null && !string.IsNullOrEmpty(ffts.ID) && tokensId.ContainsKey(ffts.ID))
                {
                    ffts.Value = ffts.GetStringByTokenId(ffts.ID, tokensId);
                }
            }

            // A barcode that opened the form fills its first barcode field.
            if (!string.IsNullOrEmpty(barcode) && outboxItem == null)
            {
                var barcodeField = allFields.Find(f => f.Type == FormFieldType.Barcode);
                if (barcodeField != null)
                {
                    barcodeField.Value = barcode;
                }
            }

            // Pages without fields are dropped, keeping at least one.
            pages.RemoveAll(p => !p.FormFields.Any() && pages.Count > 1);
            FormFieldsListPages = pages;
            InitAutoPopulatedTables();
        }

        /// <summary>
        /// Reopens the saved outbox item (its values fill the fields), or starts a new one in
        /// progress: one for the form, or one per task when each selected task gets its own entry.
        /// </summary>
        private void InitOutboxItem(Form form, Poi customerPoi)
        {
            if (_outboxItem != null && _outboxItems == null)
            {
                if (!string.IsNullOrEmpty(_outboxItem.Data))
                {
                    _formToSend.FillFromData(_outboxItem.Data);
                }

                // A sent or saved entry is edited in a new item; the old one goes once it is
                // replaced.
                if (_outboxItem.Status != OutboxItemStatus.InProgress)
                {
                    _oldOutboxItemGuid = _outboxItem.Guid;
                    _outboxItem = null;
                }
                else
                {
                    return;
                }
            }

            if (_tasks != null && _tasks.Count > 1 && !_isOneFormForAllTasks)
            {
                _outboxItems = new List<OutboxItem>();
                _tasks.ForEach(t => addOutboxItemForTask(form, customerPoi, t));
                for (var i = 0; i < _outboxItems.Count; i++)
                {
                    var oi = _outboxItems[i];
                    _outboxService.Insert(ref oi);
                }
                _outboxItem = _outboxItems[0];
                return;
            }

            var display = _task != null ? Config.TaskSentEntryDisplayCustomization : Config.FormSentEntryDisplayCustomization;
            var outboxItem = new OutboxItem(
                MyUtils.GetCurrentDateTime(true, false),
                _entryType,
                MyUtils.GetDisplayValue(display[0], form, _entryType, _task, null),
                MyUtils.GetDisplayValue(display[1], form, _entryType, _task, null),
                MyUtils.GetDisplayValue(display[2], form, _entryType, _task, null),
                _formToSend.BuildXML(null, _tasks),
                form.Name,
                customerPoi?.Name ?? _task?.Poi?.Name,
                _task?.Number,
                null,
                OutboxItemStatus.InProgress,
                0,
                0,
                _bid?.Guid.ToString(),
                null,
                0,
                form.Guid);
            _outboxService.Insert(ref outboxItem);
            _outboxItem = outboxItem;

            // Files of the entry being edited move to the new item.
            if (IsEditingMode)
            {
                _filesService.GetOutboxFilesWithoutData(_oldOutboxItemGuid, false).ForEach(file =>
                {
                    file.OutboxGuid = _outboxItem.Guid;
                    _filesService.Update(ref file);
                });
            }
        }

        // ==========================================================================================================================================
        // Visibility, formulas and checks

        /// <summary>
        /// Recalculates visibility, read-only and required states and formula labels: for every
        /// field (id null), or for the field with the given id or Guid and then the labels whose
        /// formulas depend on it, until nothing more changes.
        /// </summary>
        private void EvaluateVisibilityAndCalcFormulaOnFormFields(string id = null, FormFieldToSend ffts = null, string idOrGuid = null,
            int currentRowPosition = -1, bool needToEvaluateTable = false, string currentTableGuid = null, bool currentTableIsReferenced = true)
        {
            if (FormFieldsListPages == null)
            {
                return;
            }

            var allFormFields = AllFormFields;
            var key = id ?? idOrGuid;
            // A changed field can change fields that depend on it anywhere in the form, so every
            // page is evaluated.
            List<string> ids = null;
            var linkSelectionBoxId = ffts?.Type == FormFieldType.LinkedSelectionBoxes ? ffts.ID : null;
            var passes = 0;
            do
            {
                var newIds = new List<string>();
                foreach (var page in FormFieldsListPages)
                {
                    newIds.AddRange(page.EvaluateVisibilityAndCalcFormulaOnFormFields(allFormFields, _task, _customerPoi, ids,
                        needToEvaluateTable || key != null, linkSelectionBoxId, currentRowPosition, currentTableGuid, currentTableIsReferenced));
                }
                // A full pass settles every field; a partial one repeats for the labels just
                // recalculated.
                if (ids == null && key == null)
                {
                    break;
                }
                ids = newIds.Distinct().ToList();
                passes++;
            } while (ids.Any() && passes < 10);

            _formToSend?.RefreshFormFieldsToDisplay(new System.Collections.ObjectModel.ObservableCollection<FormFieldToSend>(), allFormFields, allFormFields);
        }

        private void EvaluateVisibilityAndCalcFormulaChangeAllNecesaryIfNeeded(FormFieldToSend ffts)
        {
            if (!string.IsNullOrEmpty(ffts.ID) || ffts.Guid != Guid.Empty)
            {
                EvaluateVisibilityAndCalcFormulaOnFormFields(ffts.ID, ffts, ffts.IDOrGuid, ffts.CurrentRowNum + 1, true, ffts.TableGuid);
            }
        }

        /// <summary>
        /// Checks every field of the form; the first failing one is shown with its message and the
        /// entry is not sent. Otherwise the entry is saved.
        /// </summary>
        private async Task<bool> SaveOutboxItemIfValidFormFieldsX1()
        {
            EvaluateVisibilityAndCalcFormulaOnFormFields();

            if (!_formToSend.IsValidForm(out var errorData))
            {
                await MyUtils.AlertAsync(errorData.ErrorMsg, Strings.Attention, Strings.OK);
                if (errorData.FirstInvalidFormFieldToSend != null && FormFieldsListPages.Exists(p => p.FormFields.Contains(errorData.FirstInvalidFormFieldToSend)))
                {
                    FocusOnFormField(errorData.FirstInvalidFormFieldToSend);
                }
                return false;
            }

            if (Config.IsWarningBeforeSendingFormOn &&
                !await MyUtils.ConfirmAsync(Strings.AreYouSureYouWantToSendTheReport, Strings.Attention, Strings.Yes, Strings.No))
            {
                return false;
            }

            UpdateOutboxItem(OutboxItemStatus.InProgress, MyUtils.IsTaskEntry(_entryType));
            return true;
        }

        /// <summary>
        /// Forms with a signature to review, or a PDF to sign, are sent from the review page once
        /// their fields are valid; the others are sent at once.
        /// </summary>
        private async Task OnSendCommand()
        {
            if (SelectedForm.Flags.HasFlag(FormFlags.FormCannotBeSentToServer))
            {
                return;
            }

            if (!NeedToDisplayFormReview && !NeedToDisplayPdfReview)
            {
                await SaveAndClose();
                return;
            }

            if (!await SaveOutboxItemIfValidFormFieldsX1())
            {
                return;
            }

            Action onSendEntry = () => Device.BeginInvokeOnMainThread(async () => await OnSendEntry());
            if (NeedToDisplayFormReview)
            {
                await _navigation.PushModalAsyncSingle(new FormReviewPageX1(onSendEntry, _formToSend, _outboxItem.Guid));
            }
            else
            {
                await _navigation.PushModalAsyncSingle(new PdfViewerSignaturePage(onSendEntry, _formToSend, _outboxItem));
            }
        }

        // ==========================================================================================================================================
        // Outbox item

        /// <summary>
        /// Writes the form's current values into its outbox item(s) with the given status. A task
        /// entry keeps its task so it reopens from the task; saving at the user's request says so.
        /// </summary>
        public void UpdateOutboxItem(OutboxItemStatus status, bool isTaskEntry = false, bool isSavedByUser = false)
        {
            if (_formToSend == null || _outboxItem == null)
            {
                return;
            }

            var outboxItems = _outboxItems ?? new List<OutboxItem> { _outboxItem };
            foreach (var outboxItem in outboxItems)
            {
                var oi = outboxItem;
                var task = _tasks?.Find(t => t.Number == oi.TaskNum) ?? _task;
                _formToSend.UpdateTask(task);
                var files = status == OutboxItemStatus.ReadyToSend ? _filesService.GetOutboxFilesWithoutData(oi.Guid, false) : null;

                // The task's catalog items follow the form and its files, one CatItemN each.
                oi.Data = _formToSend.BuildXML(files, _isOneFormForAllTasks ? _tasks : null, status == OutboxItemStatus.ReadyToSend)
                          + string.Concat(task?.CatalogItems?.Select((catalogItem, index) => catalogItem.BuildCatalogItemDataXML(index)) ?? Enumerable.Empty<string>());
                oi.Status = status;
                oi.AppTime = MyUtils.GetCurrentDateTimeLong(true, false);
                oi.TaskNum = isTaskEntry || task != null ? task?.Number : oi.TaskNum;
                oi.LastSelectedFormFieldGuid = _currFormFieldToSend?.Guid ?? Guid.Empty;
                _outboxService.Update(ref oi, status == OutboxItemStatus.ReadyToSend);
            }
            _formToSend.UpdateTask(_task);

            // The entry that replaced a saved one takes its place once it is sent.
            if (status == OutboxItemStatus.ReadyToSend && IsEditingMode)
            {
                _outboxService.Delete(_oldOutboxItemGuid);
                _oldOutboxItemGuid = Guid.Empty;
            }

            if (status != OutboxItemStatus.ReadyToSend)
            {
                LastOutboxItemData = _outboxItem.Data;
            }
            else
            {
                SendOutboxItems();
            }

            if (isSavedByUser)
            {
                MyUtils.Toast(Strings.Save);
            }
        }

        /// <summary>
        /// Puts back the values the outbox item had when it was last saved.
        /// </summary>
        public void RollbackOutboxItem()
        {
            if (_outboxItem == null || string.IsNullOrEmpty(LastOutboxItemData))
            {
                return;
            }
            var oi = _outboxItem;
            oi.Data = LastOutboxItemData;
            oi.Status = OutboxItemStatus.InProgress;
            _outboxService.Update(ref oi, false);
        }

        // ==========================================================================================================================================
        // Messages

        private void RegisterMessagingCenter()
        {
            alreadyUnregisteredMessages = false;

            // A field's value changed: the fields that depend on it are recalculated.
            MessagingCenter.Subscribe<FormFieldToSend>(this, Messages.Message_SelectedItem, async ffts =>
            {
                if (!_preLoaded || !IsFieldOfThisForm(ffts))
                {
                    return;
                }
                // A web-service field that another field activates is called as if pressed.
                if (ffts.Type == FormFieldType.WebServiceCall && ffts.IsAutoActivated)
                {
                    ffts.IsAutoActivated = false;
                    await OnFormFieldCommand(ffts, null);
                    return;
                }
                _currFormFieldToSend = ffts;
                _lastSelectedItemType = ffts.Type;
                EvaluateVisibilityAndCalcFormulaChangeAllNecesaryIfNeeded(ffts);
                AutoActivateWebService(ffts);
            });

            MessagingCenter.Subscribe<FormFieldToSend>(this, Messages.Message_AfterWebServiceItemSelected, ffts =>
            {
                if (IsFieldOfThisForm(ffts))
                {
                    handleWebServiceCall1(true, ffts);
                }
            });

            MessagingCenter.Subscribe<FormFieldToSend>(this, Messages.Message_AfterDataTableSelected, ffts =>
            {
                if (IsFieldOfThisForm(ffts))
                {
                    Message_AfterDataTableSelected(ffts, ffts);
                }
            });

            MessagingCenter.Subscribe<FormFieldToSend>(this, Messages.Message_RefreshFormFieldsToDisplay, ffts =>
            {
                if (IsFieldOfThisForm(ffts))
                {
                    EvaluateVisibilityAndCalcFormulaOnFormFields();
                }
            });
        }

        public void UnRegisterMessagingCenter()
        {
            if (alreadyUnregisteredMessages)
            {
                return;
            }
            alreadyUnregisteredMessages = true;

            MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_SelectedItem);
            MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_AfterWebServiceItemSelected);
            MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_AfterDataTableSelected);
            MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_RefreshFormFieldsToDisplay);
            MessagingCenter.Unsubscribe<string, Poi>(this, Messages.Message_AfterCustomerSelected);
            MessagingCenter.Unsubscribe<string>(this, Messages.Message_AfterDorviNorCall);
        }

        public override void OnPopped()
        {
            CancelTimerSaveForm();
            UnRegisterMessagingCenter();
            _liveLink?.StopConnection();
        }

        /// <summary>
        /// A field of this form, or of one of its table rows.
        /// </summary>
        private bool IsFieldOfThisForm(FormFieldToSend ffts)
        {
            if (ffts == null || FormFieldsListPages == null)
            {
                return false;
            }
            var allFormFields = AllFormFields;
            return allFormFields.Contains(ffts) ||
                   allFormFields.Exists(f => f.TableRows != null && f.TableRows.Exists(row => row.Contains(ffts)));
        }

        // ==========================================================================================================================================
        // Field actions

        /// <summary>
        /// The actions of the fields that need this page: the field's type says which.
        /// </summary>
        private async Task OnFormFieldCommand(FormFieldToSend ffts, object parameter)
        {
            _currFormFieldToSend = ffts;
            _lastSelectedItemType = ffts.Type;
            // The pages a field opens keep its files with the entry being filled.
            ffts.OutboxItem = _outboxItem;
            switch (ffts.Type)
            {
                case FormFieldType.CurrentLocation:
                    await OnAcquireLocation(ffts);
                    break;
                case FormFieldType.Locations:
                    await OnLocations(-1, ffts);
                    break;
                case FormFieldType.Video:
                    await OnCaptureVideo(ffts);
                    break;
                case FormFieldType.WebServiceCall:
                    await handleWebServiceCall(ffts, ffts.Url);
                    break;
                case FormFieldType.SequentialNumber:
                    await OnNewSequentialNumber(ffts);
                    break;
                case FormFieldType.Signature:
                    // The signature pad of the review, here for the field itself.
                    new EldaVio.DataModels.FormReviewSignature(_navigation, ffts, OnSignatureCaptured, OnDeleteSignature) { Label = ffts.Label }.SignatureCommand.Execute(null);
                    break;
                case FormFieldType.Barcode:
                    if (ffts.IsMultiScan)
                    {
                        await _navigation.PushModalAsyncSingle(new BarcodeMultiScanX1(ref ffts));
                    }
                    else
                    {
                        OnBarCodeScanRequest(ffts);
                    }
                    break;
                case FormFieldType.PictureWithAutomaticRecognition:
                    await _navigation.PushModalAsyncSingle(new DocumentReaderScannerPageX1(ref ffts, _outboxItem.Guid, _task, _entryType));
                    break;
                case FormFieldType.Pictures:
                case FormFieldType.SinglePicture:
                case FormFieldType.FileSelection:
                    // The gallery button (parameter "true") picks from the device's pictures.
                    await _navigation.PushModalAsyncSingle(new GalleryPage(ref ffts, _outboxItem.Guid, string.Equals(parameter as string, "true")));
                    break;
                case FormFieldType.Table:
                case FormFieldType.StaticTable:
                    await _navigation.PushModalAsyncSingle(new FormFieldsTablePageX1(ref ffts, _task, SelectedForm.Guid, _navigation, _customerPoi, _entryType, false, _bid));
                    break;
                case FormFieldType.ExternalInterfaces:
                    // The meter-reading app; its answer comes back as Message_AfterDorviNorCall.
                    MessagingCenter.Subscribe<string>(this, Messages.Message_AfterDorviNorCall, result => Message_AfterDorviNorCall(ffts, result));
                    await DependencyService.Get<IAppHandler>().LaunchApp(MyUtils.GetDorviNorPackageName(), ffts.Label, requestCode: 103);
                    break;
            }
        }

        /// <summary>
        /// A signature drawn for the field becomes its file in the entry (scaled to the configured
        /// signature size) and its thumbnail.
        /// </summary>
        private void OnSignatureCaptured(FormFieldToSend ffts, Stream stream)
        {
            var image = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(image);
            var size = Math.Max(Config.SignatureImageHeight, Config.SignatureImageWidth);
            OnDeleteSignature(ffts);
            var file = new File(Guid.NewGuid(), ffts.Guid, _outboxItem.Guid, MyUtils.ResizeBitmap(image.ToArray(), size, size), MyUtils.ResizeBitmap(image.ToArray(), 150, 150),
                FileType.Signature, MyUtils.GetCurrentDateTime(true, false), null, "", -1, "", "");
            _filesService.Insert(ref file);
            ffts.Files = new List<File> { file };
            ffts.SignatureThumbnail = file.Thumbnail;
            ffts.SignatureText = "";
            MyUtils.NavigationPopModalAsync(_navigation);
        }

        private void OnDeleteSignature(FormFieldToSend ffts)
        {
            ffts.Files?.ForEach(file => _filesService.Delete(file));
            ffts.Files = null;
            ffts.SignatureThumbnail = null;
            ffts.SignatureText = Strings.PressToCaptureSignature;
        }

        /// <summary>
        /// The field's next number from the server; a field that has one already gets a new one
        /// only when the user confirms.
        /// </summary>
        private async Task OnNewSequentialNumber(FormFieldToSend ffts)
        {
            if (!string.IsNullOrEmpty(ffts.Value) && !ffts.Value.Equals(Strings.NewSequentialNumber) &&
                !await MyUtils.ConfirmAsync(Strings.AreYouSureYouWantToGenerateNewSequentialNumber, Strings.Attention, Strings.Yes, Strings.No))
            {
                return;
            }

            var response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestNewSequentialNumber, data: $"<FormFieldGuid>{ffts.Guid}</FormFieldGuid>");
            var number = response.GetXMLTagValue("Data").DecodeData().GetXMLTagValue("SequentialNumber");
            if (string.IsNullOrEmpty(number))
            {
                alertErrorMessage(Strings.ThisOperationRequiresNetworkConnection);
                return;
            }
            ffts.Value = number;
            MessagingCenter.Send(ffts, Messages.Message_SelectedItem);
        }

        /// <summary>
        /// Opens the camera scanner for a barcode field; an integrated scanner sends its result by
        /// message instead.
        /// </summary>
        private void OnBarCodeScanRequest(FormFieldToSend ffts)
        {
            _currFormFieldToSend = ffts;
            _barcodeFormFieldForIntegratedBarcodeScanner = ffts;
            if (MyUtils.IsIntegratedBarcodeScanner)
            {
                return;
            }

            Device.BeginInvokeOnMainThread(async () =>
            {
                _scannerPage = await ScannerUtils.GetScannerPage((s, e) =>
                {
                    if (_isOnBarcodeCancelClick)
                    {
                        return;
                    }
                    _isOnBarcodeCancelClick = true;
                    _scannerPage.IsScanning = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await MyUtils.NavigationPopModalAsync(_navigation);
                        _isOnBarcodeCancelClick = false;
                    });
                });
                if (_scannerPage == null)
                {
                    return;
                }

                _scannerPage.OnScanResult += result =>
                {
                    _scannerPage.IsScanning = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await MyUtils.NavigationPopModalAsync(_navigation);
                        OnScanResult(result?.Text);
                    });
                };
                await _navigation.PushModalAsyncSingle(_scannerPage);
            });
        }

        /// <summary>
        /// A scanned code goes to the barcode field that asked for it, or to the form's barcode
        /// field when the integrated scanner read it.
        /// </summary>
        public void OnScanResult(string scannerData)
        {
            var ffts = _barcodeFormFieldForIntegratedBarcodeScanner ?? ViewedFormFieldsListPageX1?.FormFieldsVisible.Find(f => f.Type == FormFieldType.Barcode);
            if (ffts == null || scannerData == null)
            {
                return;
            }

            if (ffts.IsMultiScan)
            {
                ffts.BarcodeItems = (ffts.BarcodeItems ?? new List<string>()).Append(scannerData).ToList();
                ffts.NumOfItemsString = $"{ffts.BarcodeItems.Count} {Strings.ItemsScanned}";
            }
            else
            {
                ffts.Value = scannerData;
            }
            MessagingCenter.Send(ffts, Messages.Message_SelectedItem);
        }

        /// <summary>
        /// A barcode field that names a web-service field activates it once it has a value.
        /// </summary>
        private void AutoActivateWebService(FormFieldToSend ffts)
        {
            if (ffts.Type != FormFieldType.Barcode || string.IsNullOrEmpty(ffts.Value) || string.IsNullOrEmpty(ffts.AutoActivateID))
            {
                return;
            }
            ActivateFormFieldByID(ffts.AutoActivateID);
        }

        /// <summary>
        /// Hands the result of the meter-reading app to the fields named in it ("ID=value" lines).
        /// </summary>
        private async Task HandleDorviNorResult(string result)
        {
            if (string.IsNullOrEmpty(result))
            {
                return;
            }
            foreach (var line in result.Split('\n'))
            {
                var index = line.IndexOf('=');
                if (index <= 0)
                {
                    continue;
                }
                var id = line.Substring(0, index).Trim();
                var field = AllFormFields.Find(f => string.Equals(f.ID, id, StringComparison.OrdinalIgnoreCase));
                if (field != null)
                {
                    field.Value = line.Substring(index + 1).Trim();
                }
            }
            await MyUtils.ExecuteActionWithProgressDialogAsync(nameof(HandleDorviNorResult), () => EvaluateVisibilityAndCalcFormulaOnFormFields());
        }

        // ==========================================================================================================================================
        // Web services

        /// <summary>
        /// Calls the field's web service with the form's values and applies the answer: its
        /// message, the items to pick from, the values of the fields it names and the field's own
        /// value.
        /// </summary>
        private async Task handleWebServiceCall(FormFieldToSend ffts, string webService)
        {
            res = await CallWebService(ffts, webService);
            if (res == null)
            {
                alertErrorMessage(Strings.ThisOperationRequiresNetworkConnection);
                return;
            }

            if (res.IsDisplayMessage && !string.IsNullOrEmpty(res.MessageText))
            {
                alertErrorMessage(res.MessageText);
            }
            if (!string.IsNullOrEmpty(res.Toast))
            {
                MyUtils.Toast(res.Toast);
            }

            res.Fields?.ForEach(field =>
            {
                if (field is WebServiceCallTableFieldResponse tableField && tableField.ID == ffts.ID && ffts.Type == FormFieldType.Table)
                {
                    rowIndex = ffts.TableRows.Count;
                }
                fillFieldFromWebServiceResponse(res, ffts, field);
            });

            if (!string.IsNullOrEmpty(res.ShortText) || !string.IsNullOrEmpty(res.Value))
            {
                ffts.Value = res.ShortText ?? res.Value;
                ffts.ValueBehind = res.Value;
            }
            ffts.LongText = res.LongText;

            if (res.Items != null && res.Items.Any())
            {
                await _navigation.PushModalAsyncSingle(new WebServiceItemsPage(ref ffts, res.Items));
                return;
            }

            // An answer naming a page shows it; closing the page calls the service it names next.
            if (!string.IsNullOrEmpty(res.Url))
            {
                var nextWebService = res.WebService;
                await _navigation.PushModalAsyncSingle(new FormWebViewPage(res.Url, () =>
                {
                    if (!string.IsNullOrEmpty(nextWebService))
                    {
                        Device.BeginInvokeOnMainThread(async () => await handleWebServiceCall(ffts, nextWebService));
                    }
                }));
                return;
            }

            handleWebServiceCall1(true, ffts);
        }

        /// <summary>
        /// Calls the web service for a table field and hands each row of its answer to addRow.
        /// </summary>
        private async void handleWithWebService3(Form form, FormFieldToSend currFFTS, string webService, Action<List<WebServiceCallFieldResponse>> addRow)
        {
            res = await CallWebService(currFFTS, webService ?? currFFTS.Url);
            if (res?.Fields == null)
            {
                return;
            }
            rowIndex = currFFTS.TableRows.Count;
            foreach (var tableField in res.Fields.OfType<WebServiceCallTableFieldResponse>().Where(f => f.ID == currFFTS.ID))
            {
                tableField.Rows?.ForEach(addRow);
            }
            currFFTS.NumOfRowsString = $"{currFFTS.TableRows.Count - 1} {Strings.RowsFilled}";
        }

        /// <summary>
        /// Posts the form to the service address (the field's address, or the one a previous
        /// answer named) and reads the ResponseV3 answer. Null when the service did not answer.
        /// </summary>
        private async Task<WebServiceCallResponse> CallWebService(FormFieldToSend ffts, string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            var reply = await _networkConnectionService.MakeWebServiceCallAsync(url, ffts.CurrentPostParameter,
                _formToSend.BuildXML(null, _tasks, false, true, ffts.TableGuid, ffts.CurrentRowNum));
            if (string.IsNullOrEmpty(reply))
            {
                return null;
            }

            try
            {
                var xml = XDocument.Parse(reply.Trim());
                var returnValue = xml.Root?.Elements().FirstOrDefault(e => e.Name.LocalName == "ReturnValueV3");
                var message = xml.Root?.Elements().FirstOrDefault(e => e.Name.LocalName == "MessageV3")?.Value;
                var response = new WebServiceCallResponse
                {
                    ResponseVersion = 3,
                    IsDisplayMessage = !string.IsNullOrEmpty(message),
                    MessageText = message,
                    ShortText = Child(returnValue, "ShortText"),
                    LongText = Child(returnValue, "LongText"),
                    Value = Child(returnValue, "Value"),
                    WebService = Child(returnValue, "WebService"),
                    Toast = Child(returnValue, "Toast"),
                    Url = Child(returnValue, "Url"),
                    Fields = new List<WebServiceCallBaseFieldResponse>(),
                };

                // Item1 is an item's value, Item2 the text the items page shows.
                var items = returnValue?.Elements().FirstOrDefault(e => e.Name.LocalName == "Items")?.Elements()
                    .Select(item => Tuple.Create(Child(item, "Value") ?? item.Value, Child(item, "Text") ?? item.Value)).ToList();
                response.Items = items;

                var fields = returnValue?.Elements().FirstOrDefault(e => e.Name.LocalName == "Fields")?.Elements() ?? Enumerable.Empty<XElement>();
                foreach (var field in fields)
                {
                    var rows = field.Elements().FirstOrDefault(e => e.Name.LocalName == "Rows");
                    if (rows != null)
                    {
                        response.Fields.Add(new WebServiceCallTableFieldResponse(Child(field, "ID"),
                            rows.Elements().Select(row => row.Elements().Select(cell => new WebServiceCallFieldResponse(Child(cell, "ID"), Child(cell, "Value"), Child(cell, "ValueBehind"))).ToList()).ToList(),
                            Child(field, "IsOverrideData") == "1"));
                    }
                    else
                    {
                        response.Fields.Add(new WebServiceCallFieldResponse(Child(field, "ID"), Child(field, "Value"), Child(field, "ValueBehind")));
                    }
                }
                return response;
            }
            catch (Exception e)
            {
                Logger.GetLogger().Error(e, "In CallWebService, the answer of {Url} is not a ResponseV3", url);
                return null;
            }
        }

        private static string Child(XElement element, string name)
        {
            return element?.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
        }
    }
}
