/*
 * Finishes a form entry, resets the page for another task, and fills tables whose rows come from a
 * catalog category. SaveAndClose checks web-service fields, saves the outbox item and, on success,
 * runs OnSendEntry. OnSendEntry drops zero-quantity catalog items, updates busy status and Syteria
 * meter lists, marks the outbox item ready, and updates task or bid status. It then either moves
 * to the next queued task through Init or closes the page. Init reloads the task, rebuilds catalog
 * items and form fields, creates the FormToSend and a new outbox item, and evaluates visibility,
 * replacing shared fields such as _task, _outboxItem and FormFieldsListPages. MessagingCenter
 * messages tell other screens that forms or task lists changed.
 */
using System;
using System.Linq;
using PropertyChanged;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Repositories;
using System.Threading.Tasks;
using EldaVio.Shared.DataModels.DatabaseTables;
using System.Timers;
using ZXing.Net.Mobile.Forms;
using EldaVio.Shared.Services.Database;
using Plugin.DownloadManager.Abstractions;
using Plugin.DownloadManager;
using Rg.Plugins.Popup.Extensions;
using ComponentSpace.EmailChecker;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.Exceptions;
using Xamarin.Essentials;
using ZXing;
using ZXing.QrCode.Internal;
using System.Security.Cryptography;
using EldaVio.Shared.DataModels.Syteria;
using EldaVio.Shared.SYTERIA;
using System.Collections.Concurrent;
using static EldaVio.Shared.Globals.ViewHelper;
using SkiaSharp;
using FFImageLoading.Forms;
using EldaVio.Shared.DataModels.CustomLists;
using Task = System.Threading.Tasks.Task;
using EldaVio.Shared.DataModels.CustomControls;
using SkiaSharp.Extended.Svg;
using FFImageLoading;
using FFImageLoading.Work;
using Acr.UserDialogs;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// A PageModel  for the form fields page X1. a generic form.
    /// </summary>
    public partial class FormFieldsPageModelX1 : BasePageModel
    {
        #region private methods


        /// <summary>
        /// Runs only after SaveOutboxItemIfValidFormFieldsX1 reports a successful save. It applies
        /// the entry's side effects to the task, bid and attendance state, then advances or closes
        /// the page. The steps run in a fixed order, and the Syteria meter sets feed both the task
        /// fields and the final message.
        /// </summary>
        private async Task OnSendEntry()
        {
            // With one form shared by several tasks, the first outbox item stands for the whole
            // entry; otherwise the single _outboxItem is used. IsAttendanceEntry makes the same
            // choice.
            var oi = _outboxItems?[0] ?? _outboxItem;

            // In quantity-only catalog mode with no stored task items, Init filled the list with
            // default quantities. Items the user left at zero are dropped here so that only picked
            // items stay on the task.
            if(_task != null && _task.CheckFlags(TaskFlags.UseQuantityOnlyCatalogItemEntryForm) && !_hasTaskItems)
            {
                var existingCatalogItems = _task.CatalogItems.ToList();

                existingCatalogItems.RemoveAll(ci => ci.Quantity == 0);

                // The filtered list goes in as a new ObservableCollection rather than being edited
                // in place.
                _task.CatalogItems = new ObservableCollection<CatalogItem>(existingCatalogItems);
            }

            // Stops the periodic form save so it cannot fire while the entry is being finished.
            CancelTimerSaveForm();
            var checkAttendanceRange = IsAttendanceEntry();

            // Busy status changes only when a rule exists for this entry type. For an attendance
            // entry, it also requires selected employees. For example, a non-attendance entry with
            // a rule always applies it, while a personal attendance entry with _selectedEmployees
            // null does not.
            var freeBusyStatusRuleSet = Config.FreeBusyStatusRules.TryGetValue(oi.EntryType, out var busyStatus);
            if (freeBusyStatusRuleSet && (!checkAttendanceRange || _selectedEmployees != null))
            {
                Config.BusyStatus = busyStatus;
            }

            // Meters listed in Data40 that are in none of the read, not-read or already-read sets.
            // Each is added with both flags false and sent with the Syteria message once the page
            // closes.
            var metersToBeRead = new HashSet<Tuple<string, bool, bool>>();
            if (Config.IsSyteria)
            {

                // metersAlreadyRead takes the name inside parentheses from each entry. For
                // example, "M2(M1)": "(" is at index 2, so Substring(3, 6 - 2 - 2) gives "M1".
                // metersStillNotRead keeps each full entry.
                HashSet<string> metersAlreadyRead = new HashSet<string>();
                HashSet<string> metersStillNotRead = new HashSet<string>();
                if (!string.IsNullOrEmpty(_task.Data39))
                {
                    // Data39 holds the comma-separated meters not yet read. Every split piece goes
                    // into the set, including an empty piece from a trailing comma, because the
                    // add sits outside the emptiness check.
                    string[] s = _task.Data39.Split(",");
                    foreach (var meter in s)
                    {
                        if (!string.IsNullOrEmpty(meter))
                        {
                            int index = meter.IndexOf("(");
                            if (index != -1)
                            {
                                metersAlreadyRead.Add(meter.Substring(index + 1, meter.Length - index - 2));
                            }


                        }
                        metersStillNotRead.Add(meter);
                    }
                }
                HashSet<string> metersRead = new HashSet<string>();

                // Data38 holds the meters already read and is parsed the same way into metersRead.
                // Its bracketed names also go into metersAlreadyRead.
                if (!string.IsNullOrEmpty(_task.Data38))
                {
                    string[] s = _task.Data38.Split(",");
                    foreach (var meter in s)
                    {
                        if (!string.IsNullOrEmpty(meter))
                        {
                            int index = meter.IndexOf("(");
                            if (index != -1)
                            {
                                metersAlreadyRead.Add(meter.Substring(index + 1, meter.Length - index - 2));
                            }

                        }

                        metersRead.Add(meter);
                    }
                }

                // Item1 is the action taken on the meter in this entry. Original uses the name in
                // Item2, New uses Item3, and Replace combines both. Item4 decides the direction:
                // true moves the name into metersRead, false moves it back into
                // metersStillNotRead. In each case it is removed from the other set, so one name
                // never stays in both.
                var entryMeter = GetSentEntryMeter();
                switch (entryMeter.Item1)
                {
                    case MeterAction.Original:
                        if (entryMeter.Item4)
                        {
                            metersRead.Add(entryMeter.Item2);
                            if (metersStillNotRead.Contains(entryMeter.Item2))
                            {
                                metersStillNotRead.Remove(entryMeter.Item2);
                            }
                        }
                        else
                        {
                            metersStillNotRead.Add(entryMeter.Item2);
                            if (metersRead.Contains(entryMeter.Item2))
                            {
                                metersRead.Remove(entryMeter.Item2);
                            }
                        }
                        break;
                    case MeterAction.New:
                        if (entryMeter.Item4)
                        {
                            metersRead.Add(entryMeter.Item3);
                            if (metersStillNotRead.Contains(entryMeter.Item3))
                            {
                                metersStillNotRead.Remove(entryMeter.Item3);
                            }
                        }
                        else
                        {
                            metersStillNotRead.Add(entryMeter.Item3);
                            if (metersRead.Contains(entryMeter.Item3))
                            {
                                metersRead.Remove(entryMeter.Item3);
                            }
                        }
                        break;
                    case MeterAction.Replace:
                        // The replaced meter's name is recorded so Data40 will not list it again
                        // as still to be read.
                        metersAlreadyRead.Add(entryMeter.Item2);
                        // For example, Item3 "M2" and Item2 "M1" give "M2(M1)". This is the same
                        // form the parsing above reads back, so later sends recover "M1" into
                        // metersAlreadyRead.
                        var newMeterFullName = entryMeter.Item3 + "(" + entryMeter.Item2 + ")";
                        if (entryMeter.Item4)
                        {
                            metersRead.Add(newMeterFullName);
                            if (metersStillNotRead.Contains(newMeterFullName))
                            {
                                metersStillNotRead.Remove(newMeterFullName);
                            }

                        }
                        else
                        {
                            metersStillNotRead.Add(newMeterFullName);
                            if (metersRead.Contains(newMeterFullName))
                            {
                                metersRead.Remove(newMeterFullName);
                            }
                        }
                        break;
                    default:
                        break;
                }

                // Both sets are written back as comma-joined strings. HashSet gives no fixed
                // order, so entries may come back in a different order than they were read.
                _task.Data39 = String.Join(",", metersStillNotRead);
                _task.Data38 = String.Join(",", metersRead);

                // Data40 entries are compared as whole strings against all three sets. A replaced
                // meter "M1" is therefore skipped through metersAlreadyRead even though it appears
                // in neither list.
                if (!string.IsNullOrEmpty(_task.Data40))
                {
                    string[] s = _task.Data40.Split(",");
                    foreach (var meter in s)
                    {
                        if (!metersStillNotRead.Contains(meter) && !metersRead.Contains(meter) && !metersAlreadyRead.Contains(meter))// if not already read
                        {
                            metersToBeRead.Add(new Tuple<string, bool, bool>(meter, false, false));
                        }
                    }
                }


                // Data37 gets a summary of three counts, each after its own short label: not read,
                // read and still to be read. UpdateTaskcalls then saves all four data fields
                // together.
                _task.Data37 = "נ:" + metersStillNotRead.Count + " א:" + metersRead.Count + " פ:" + metersToBeRead.Count;
                _tasksService.UpdateTask(_task);
            }

            // The outbox item is marked ready only after the Syteria task fields have been saved.
            UpdateOutboxItem(OutboxItemStatus.ReadyToSend);

            // A personal attendance entry (no selected employees) is remembered as the last
            // attendance entry. It is stored in Config and persisted in the key-value table as its
            // integer value, and an attendance alert is saved for this entry type.
            if (checkAttendanceRange && (_selectedEmployees == null))
            {
                Config.LastAttendanceEntry = oi.EntryType;
                _keyValuePairsRepository.InsertOrReplace(new DataModels.DatabaseTables.KeyValuePair { Key = DataModels.DatabaseTables.KeyValuePair.Key_LastAttendanceEntry, Value = ((int)Config.LastAttendanceEntry).ToString() });
                SaveAttendanceAlertToDB(oi.EntryType);
            }

            // Each task-related entry type below is written as the task's status. ConfirmAllTasks
            // and bid entries are handled separately.
            switch (oi.EntryType)
            {
                //Set the task status to be the entry number.
                case EntryType.ReadyForReview:
                case EntryType.ReassignTask:
                case EntryType.StartTask:
                case EntryType.SuspendTask:
                case EntryType.ConfirmTask:
                case EntryType.CloseTask:
                case EntryType.SuspendAndCloseTask:
                case EntryType.TaskNotDone:
                case EntryType.DeclineTask:
                case EntryType.ArrivedToTask:
                case EntryType.TaskFormFill:
                case EntryType.EnRouteToTask:
                case EntryType.TaskLoading:
                case EntryType.TaskUnloading:
                case EntryType.RescheduleTaskRequest:
                case EntryType.Custom1:
                case EntryType.Custom2:
                case EntryType.Custom3:
                case EntryType.Custom4:
                    // With one form for all tasks, every queued task gets the status and the list
                    // is cleared. Count is then 0, so the multi-task branch further down is
                    // skipped and the page closes.
                    if (_tasks != null && _isOneFormForAllTasks)
                    {
                        _tasks.ForEach(t => _tasksService.SetTaskStatus(t, oi.EntryType));
                        _tasks.Clear();
                        NeedToSendMessageForTaskListChanged = true;
                    }
                    else if (_task != null)
                    {
                        _tasksService.SetTaskStatus(_task, oi.EntryType);

                        // Closing a task also raises today's closed-task counter and hides the
                        // task.
                        if (oi.EntryType == EntryType.CloseTask)
                        {
                            MyUtils.IncreaseTodayeClosedTaskCounter();
                            _tasksService.SetTaskHiddenToTrue(_task);
                        }

                        NeedToSendMessageForTaskListChanged = true;
                    }

                    break;
                // ConfirmAllTasks changes no status at this point.
                case EntryType.ConfirmAllTasks:
                    break;
                case EntryType.BidRegular:
                case EntryType.BidMaterialList:
                    // Bid entries set the bid to Pending. The task-list flag is set on the main
                    // thread, so it may still be false when the check further down reads it.
                    _bidsService.SetBidStatus(_bid, BidStatus.Pending);
                    Device.BeginInvokeOnMainThread(() => NeedToSendMessageForTaskListChanged = true);
                    break;
                default:
                    break;
            }

            // The save-and-close notice is posted to the main thread, while the saved-forms list
            // update is sent at once from the current thread.
            Device.BeginInvokeOnMainThread(() => MessagingCenter.Instance.Send("", Messages.Message_SaveAndCloseButtonClicked));
            MessagingCenter.Instance.Send("", Messages.Message_UpdateSavedFormsListUI);

            // When more than one task is queued, the sent task is removed and the page
            // reinitialises for the task now at the same position. For example, removing index 2
            // from 3 tasks leaves 2, so index equals Count and _tasks.Last() is used instead. Init
            // is called without deleting outbox items but with a fresh outbox item.
            if (_tasks != null && _tasks.Count > 1)
            {
                // Finds the task by the outbox item's TaskGuid, so the outbox item must belong to
                // a task in _tasks.
                int indexOfTaskEntered = _tasks.FindIndex(x => x.Guid == oi.TaskGuid);
                _tasks.RemoveAt(indexOfTaskEntered);
                Init(indexOfTaskEntered == _tasks.Count ? _tasks.Last() : _tasks[indexOfTaskEntered], false, true);
                EvaluateVisibilityAndCalcFormulaOnFormFields();
                UnRegisterMessagingCenter();
            }
            else
            {
                // The task list is told to refresh only when a task status actually changed above.
                if (NeedToSendMessageForTaskListChanged)
                {
                    Device.BeginInvokeOnMainThread(() => MessagingCenter.Instance.Send("", Messages.Message_SendMessageForTaskListChanged));
                }

                UnRegisterMessagingCenter();
                // The Syteria message is sent only after the page is closed, carrying the meters
                // still to be read.
                await NavigationPopModalAsync(_navigation);
                if (Config.IsSyteria)
                {
                    MessagingCenter.Instance.Send(this, Messages.Message_IecAfterSendingEntry, metersToBeRead);
                }
            }
        }

        /// <summary>
        /// Switches the viewed page to the one holding the field, then scrolls it to the centre
        /// without animation. First throws if no page contains the field.
        /// </summary>
        private void FocusOnFormField(FormFieldToSend ffts)
        {
            var fflp = FormFieldsListPages.First(fflp => fflp.FormFields.Contains(ffts));

            ViewedFormFieldsListPageX1 = fflp;
            _scrollTo(ffts, ScrollToPosition.Center, false);
        }

        /// <summary>
        /// Uses the same outbox item choice as OnSendEntry: the first of many, or the single one.
        /// </summary>
        private bool IsAttendanceEntry()
        {
            return (_outboxItems?[0] ?? _outboxItem).EntryType.IsAttendanceEntry();
        }

        #endregion

        #region public methods
        /// <summary>
        /// Disposing the timer stops further save callbacks. With no timer the call does nothing.
        /// </summary>
        public void CancelTimerSaveForm()
        {
            _timerSaveForm?.Dispose();
        }

        /// <summary>
        /// Stops without saving when any visible web-service field is invalid. It also stops for a
        /// new task-based form when the server ordering check for CreateFormByTask passes and a
        /// visible web-service field does not list this entry type among those that get a message.
        /// Otherwise it saves and sends. Whether or not the save succeeded, it then stops the live
        /// link, NFC and scan results and logs the elapsed time.
        /// </summary>
        private async Task SaveAndClose()
        {
            if (ViewedFormFieldsListPageX1.FormFieldsVisible.Any(ff => ff.Type == FormFieldType.WebServiceCall && !ff.IsValid) ||
                (!IsEditingMode && _task != null && Config.CheckAndLogActionFromServerSequentialOrder(ActionsFromServerCommand.CreateFormByTask) &&
                ViewedFormFieldsListPageX1.FormFieldsVisible.Any(ff => ff.Type == FormFieldType.WebServiceCall &&
                !ff.EntryTypesToGetMessage.ContainsEntryType(_entryType)))) return;
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();

            bool saved = await SaveOutboxItemIfValidFormFieldsX1();
            
            if (saved)
            {
                await OnSendEntry();
            }

            _liveLink?.StopConnection();
            NFCIsListening = false;
            EntryScanResultData = null;
            EntryScanResultDataCapoosim = null;
            EntryScanResults = null;
            _liveLink = null;
            stopWatch.Stop();
            // Get the elapsed time as a TimeSpan value.
            TimeSpan ts = stopWatch.Elapsed;
            EldaVio.Globals.Logger.GetLogger().Debug($"Save And Close duration: {ts} ");
        }

        /// <summary>
        /// Removes the outbox items created for this form session. _oldOutboxItemGuid is set when
        /// an existing entry is being edited.
        /// </summary>
        public void DeleteOutboxItem()
        {
            EldaVio.Globals.Logger.GetLogger().Debug("Will delete outboxitem with guid {CurrentGuid} going back to guid {OldGuid}", _outboxItem?.Guid, _oldOutboxItemGuid);

            //if not new entry
            if (_oldOutboxItemGuid != Guid.Empty)
            {
                EldaVio.Globals.Logger.GetLogger().Debug("Will delete outboxitem with guid {CurrentGuid} going back to guid {OldGuid}", _outboxItem?.Guid, _oldOutboxItemGuid);
                // Files attached to the new outbox item are re-pointed to the old guid before the
                // new item is deleted, so they stay linked to the entry being edited. Each file is
                // updated by reference.
                _filesService.GetOutboxFilesWithoutData(_outboxItem.Guid, false).ForEach(file =>
                {
                    file.OutboxGuid = _oldOutboxItemGuid;
                    _filesService.Update(ref file);
                });
            }

            //and delete the new entry
            if (_outboxItems != null)
            {
                // A multi-task form deletes every outbox item in the list, and _outboxItem is then
                // left untouched.
                _outboxItems.ForEach(o => _outboxService.Delete(o.Guid));
            }
            else if (_outboxItem != null)
            {
                _outboxService.Delete(_outboxItem.Guid);
            }
        }

        public void SendOutboxItems()
        {
            if (_outboxService != null)
            {
                // Sending runs on a thread-pool task that is not awaited, so this method returns
                // before any item is sent.
                Task.Run(() => { return _outboxService.SendAllOutboxItemsToServer(false); });
            }
        }

        /// <summary>
        /// Emulates a click on a formfield identified by the id.
        /// </summary>
        public void ActivateFormFieldByID(string id, string toastMessage = null)
        {
            // Searches only the visible fields of the current page. A field whose ID is null never
            // matches, and an unmatched id simply returns.
            FormFieldToSend ffts = ViewedFormFieldsListPageX1.FormFieldsVisible.Find(ffts => ffts.ID?.Equals(id) ?? false);

            if (ffts == null)
            {
                return;
            }

            switch (ffts.Type)
            {
                case FormFieldType.Barcode:
                    {
                        // The old value is cleared before the scan request starts.
                        ffts.Value = "";
                        OnBarCodeScanRequest(ffts);
                        break;
                    }
                case FormFieldType.WebServiceCall:
                    {
                        EldaVio.Globals.Logger.GetLogger().Information($"before MessagingCenter.Send WebServiceCall ActivateFormFieldByID - formField " + ffts.IDOrGuid);
                        // IsAutoActivated is set before sending, so it is already true when the
                        // Message_SelectedItem message is handled.
                        ffts.IsAutoActivated = true;
                        MessagingCenter.Instance.Send(ffts, Globals.Messages.Message_SelectedItem);
                        EldaVio.Globals.Logger.GetLogger().Information($"After MessagingCenter.Send WebServiceCall ActivateFormFieldByID - formField " + ffts.IDOrGuid);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the barcode into the first visible barcode field of the current page and triggers
        /// its web service. With no such field, nothing happens.
        /// </summary>
        public void SetBarcodeValue(string barcode)
        {
            var ffts = ViewedFormFieldsListPageX1.FormFieldsVisible.Find(field => field.Type == FormFieldType.Barcode);
            if (ffts != null)
            {
                ffts.Value = barcode;
                AutoActivateWebService(ffts);
            }
        }

        /// <summary>
        /// Builds one menu item per queued task, labelled with DisplayRow1. Choosing one
        /// reinitialises the page for that task, deleting the current outbox item and starting a
        /// fresh one. The action does nothing when the form holds several outbox items.
        /// </summary>
        public List<MyMenuItem> GetMenuItems()
        {
            List<MyMenuItem> myMenu = new List<MyMenuItem>();

            foreach (var task in _tasks)
            {
                myMenu.Add(new MyMenuItem(task.DisplayRow1, null, () =>
                {
                    if (_outboxItems == null)
                    {
                        Init(task, true, true);
                    }
                }));
            }
            return myMenu;
        }

        /// <summary>
        /// Will create a new outboxitem with empty values for all its form fields, placing it at the begining of the outboxitems list. 
        /// </summary>
        private void Init(DataModels.DatabaseTables.Task task, bool needToDeleteOutboxItemAndEvaluate = true, bool initOutboxItem = false, string barcode = null, Dictionary<string, string> tokensId = null)
        {
            try
            {
                if (task != null)
                {
                    _task = _tasksService.GetTask(task.Guid);  //This is required because the show on map sets the task's task item

                    _task.ParseAdditionalInfoXml();
                    _task.SetDisplayRows();

                    // In quantity-only catalog mode, stored task items take priority. Without
                    // them, the list is built from the task's category codes and catalog numbers,
                    // and _hasTaskItems records which case applied for OnSendEntry.
                    if (_task.CheckFlags(TaskFlags.UseQuantityOnlyCatalogItemEntryForm))
                    {
                        var taskItems = _taskItemsService.GetTaskItems(_task.Guid, _entryType);
                        _hasTaskItems = taskItems.Any();

                        if(taskItems.Any())
                        {
                            _task.CatalogItems = new ObservableCollection<CatalogItem>(MyUtils.TaskItemsToCatalogItems(taskItems, _catalogItemsService));
                        }
                        else if(!string.IsNullOrEmpty(_task.LimitCatalogCategoriesSelectionToCodes) || !string.IsNullOrEmpty(_task.LimitCatalogItemsSelectionToCatalogNumbers))
                        {
                            var cis = new List<CatalogItem>();

                            if (!string.IsNullOrEmpty(_task.LimitCatalogCategoriesSelectionToCodes))
                            {
                                // The query returns categories and items mixed together. Only
                                // categories are used here; their item lists are loaded through
                                // GetChild and appended sorted by name.
                                var ccsaci = _catalogItemsService.GetCatalogCategoriesAndItems(Guid.Empty, "", false, _task.LimitCatalogCategoriesSelectionToCodes);

                                foreach (var catalogCategoryOrCatalogItem in ccsaci)
                                {
                                    if (catalogCategoryOrCatalogItem is CatalogCategory)
                                    {
                                        var catalogCategory = catalogCategoryOrCatalogItem as CatalogCategory;   

                                        _catalogItemsService.GetChild(catalogCategory, nameof(catalogCategory.CatalogItems));
                                        catalogCategory.CatalogItems.OrderBy(ci => ci.Name).AddTo(cis);
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(_task.LimitCatalogItemsSelectionToCatalogNumbers))
                            {
                                // Catalog numbers are comma-separated, and their items are
                                // appended after the category items.
                                var catalogNumbers = _task.LimitCatalogItemsSelectionToCatalogNumbers.Split(',');

                                List<CatalogItem> catalogItemsFromCatalogNumbers = _catalogItemsService.GetCatalogItems(catalogNumbers);

                                cis.AddRange(catalogItemsFromCatalogNumbers);
                            }

                            // Each item starts at its DefaultQuantity. Items still at zero when
                            // the entry is sent are removed in OnSendEntry.
                            cis.ForEach(ci=>ci.Quantity = ci.DefaultQuantity);
                            _task.CatalogItems = new ObservableCollection<CatalogItem>(cis);
                        }
                    }

                    // Later code can rely on CatalogItems being non-null for any loaded task.
                    if (_task.CatalogItems == null)
                    {
                        _task.CatalogItems = new System.Collections.ObjectModel.ObservableCollection<CatalogItem>();
                    }
                }
                // Also covers a _task left from an earlier Init when this call passes no task.
                if (_tasks != null && _task != null && _task.CatalogItems == null)
                {
                    _task.CatalogItems = new System.Collections.ObjectModel.ObservableCollection<CatalogItem>();
                }

                // Page lists and summary tables are rebuilt from scratch on every Init.
                FormFieldsListPages = new List<FormFieldsListPageX1>();
                _summaryTables = new List<FormFieldToSend>();


                if (needToDeleteOutboxItemAndEvaluate)
                {
                    // Runs while _outboxItem still holds the previous item, which is why the
                    // delete comes before the reset below.
                    DeleteOutboxItem();
                }

                if (initOutboxItem)
                {
                    // With _outboxItem null, InitFormFields and InitOutboxItem receive no existing
                    // item to load from.
                    _outboxItem = null;
                }

                _task?.SetStatusName();

                InitCatalogItems();

                // IsRetake and IsCopy come out of the field setup and are passed to the FormToSend
                // created next.
                InitFormFields(SelectedForm, _customerPoi, _outboxItem, barcode, out var IsRetake, out var IsCopy, tokensId:tokensId);

                //Specific form fields are generated from system values. the rest are copied directly from the form fields of the selected form.
                _formToSend = new FormToSend(SelectedForm, AllFormFields, _task, _task?.Poi?? _customerPoi, IsRetake, IsCopy, _bid, _entryType, SelectedForm.Guid, _navigation);

                if (MyUtils.IsIntegratedBarcodeScanner)
                {
                    // A barcode field is linked to the built-in scanner only when the form has
                    // exactly one. With none or several, no field is chosen.
                    List<FormFieldToSend> barcodeFormFields = AllFormFields.FindAll(ffts => ffts.Type == FormFieldType.Barcode);
                    if (barcodeFormFields != null && barcodeFormFields.Count == 1)
                    {
                        _barcodeFormFieldForIntegratedBarcodeScanner = barcodeFormFields.First();
                    }
                }

                // The outbox item and title are set after FormToSend, so they see the freshly
                // built fields.
                InitOutboxItem(SelectedForm, _customerPoi);
                SetTitle(SelectedForm);

                if (needToDeleteOutboxItemAndEvaluate)
                {
                    // Visibility and formulas are evaluated only on a full reset. OnSendEntry
                    // calls it itself after passing false.
                    EvaluateVisibilityAndCalcFormulaOnFormFields();
                }

                if (Config.IsSyteria)
                {
                    // Finds the label whose ID, trimmed and ignoring case, is "ExcessiveReading".
                    _IECExcessiveReadingField = AllFormFields.Find(f => f.Type == FormFieldType.Label && f.ID.Trim().Equals("ExcessiveReading", StringComparison.InvariantCultureIgnoreCase));
                }

                InitAssets();
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed, so the page can be left partly
                // initialised.
                Logger.GetLogger().Error(e, "Error inside Init function");
            }
        }

        /// <summary>
        /// Fills a table only when it holds just its header row. For each catalog item in the
        /// category, a row is added from the header template and then read back at position index.
        /// Its catalog-number field gets the number, the name and the category limit. For example,
        /// 3 items give rows 1 to 3 and a count of 3.
        /// </summary>
        private void PopulateTableByCatalogCategory(FormFieldToSend tableFFTS, string catalogCategoryCode)
        {
            if (tableFFTS.TableRows.Count == 1)
            {
                var index = 1; //first row is headers

                // Both flags are the inverse of the table's settings and are passed on to
                // AddTableRecordAndDisableDelete.
                bool allowDeleteRowsNotCreatedByInitialValue = !tableFFTS.IsAllowDeleteRowsCreatedByInitialValue;
                bool allowAddRowsCreatedByInitialValue = !tableFFTS.IsAllowAddRowsCreatedByInitialValue;

                List<CatalogItem> catalogItems = _catalogItemsService.GetCatalogItemsByCatalogCategoryCode(catalogCategoryCode, false);
                if (catalogItems != null)
                {
                    foreach (var catalogItem in catalogItems)
                    {
                        tableFFTS.AddTableRecordAndDisableDelete(tableFFTS.TableRows[0], tableFFTS.Guid.ToString(), index - 1, allowDeleteRowsNotCreatedByInitialValue, allowAddRowsCreatedByInitialValue);
                        var row = tableFFTS.TableRows[index];
                        var ffCatalogNumber = row.Find(tableFFTS3 => !string.IsNullOrEmpty(tableFFTS3.ID) && tableFFTS3.ID.Equals(tableFFTS.AutoPopulatedCatalogItemFormFieldID));
                        if (ffCatalogNumber != null)
                        {
                            ffCatalogNumber.Value = catalogItem.CatalogNumber;
                            ffCatalogNumber.ValueBehind = catalogItem.Name;
                            ffCatalogNumber.LimitToCatalogCategoryCode = catalogCategoryCode;
                        }

                        // A cell is required when it has the Required flag and no expression, or
                        // when it has an expression that evaluates as satisfied.
                        row.ForEach(ff => ff.IsRequiredByExpression = (ff.CheckFlags(FormFieldFlags.Required) && string.IsNullOrEmpty(ff.RequiredExpression) || ! string.IsNullOrEmpty(ff.RequiredExpression) && tableFFTS.CalcIsSatisfied(AllFormFields, _task, ff.RequiredExpression)));
                        index++;
                    }
                }

                // The count leaves out the header row.
                tableFFTS.NumOfRowsString = string.Format("{0} {1}", tableFFTS.TableRows.Count - 1, Strings.RowsFilled);
            }
        }

        /// <summary>
        /// Reads table initial values of the form POPULATE_BY_CATALOG_CATEGORY(A,B). B names the
        /// catalog-number column in the header row. A is either a bracketed form field ID, linking
        /// that field to the table, or a category code that fills the table at once.
        /// </summary>
        private void InitAutoPopulatedTables()
        {
            foreach (var tableFFTS in AllFormFields)
            {
                if (tableFFTS.Type == FormFieldType.Table && !string.IsNullOrEmpty(tableFFTS.InitialValueString))
                {
                    if (tableFFTS.InitialValueString.StartsWith("POPULATE_BY_CATALOG_CATEGORY(", StringComparison.OrdinalIgnoreCase))
                    {
                        // The prefix and the last character are cut away before splitting. For
                        // example, "POPULATE_BY_CATALOG_CATEGORY([Cat],CI_Number)" gives ["[Cat]",
                        // "CI_Number"]. Exactly two non-empty parts are required.
                        string[] IVS_params = tableFFTS.InitialValueString.Substring("POPULATE_BY_CATALOG_CATEGORY(".Length, tableFFTS.InitialValueString.Length - 1 - "POPULATE_BY_CATALOG_CATEGORY(".Length).Split(',');   //expecting to results: [{-FormFieldID-}], CI_Number
                        if (IVS_params.Length == 2 && !string.IsNullOrEmpty(IVS_params[0]) && !string.IsNullOrEmpty(IVS_params[1]))
                        {
                            var catalogCategoryFormFieldID = IVS_params[0];
                            var catalogItemNumberFormFieldID = IVS_params[1];

                            // The column is matched ignoring case, but the header's own ID is
                            // stored for later exact matching.
                            foreach (var ff in tableFFTS.TableRows[0])
                            {
                                if (catalogItemNumberFormFieldID.Equals(ff.ID, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    tableFFTS.AutoPopulatedCatalogItemFormFieldID = ff.ID;
                                    break;
                                }
                            }

                            if (!string.IsNullOrEmpty(tableFFTS.AutoPopulatedCatalogItemFormFieldID))
                            {
                                if (catalogCategoryFormFieldID.StartsWith("["))
                                {
                                    // The brackets are removed, so "[Cat]" becomes the field ID
                                    // "Cat".
                                    catalogCategoryFormFieldID = catalogCategoryFormFieldID.Replace("[", "").Replace("]", "");

                                    foreach (var ff in AllFormFields)
                                    {
                                        if (catalogCategoryFormFieldID.Equals(ff.ID, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            ff.TableToAutoPopulateByCatalogCategory = tableFFTS;
                                            // A table with data rows comes from a saved entry. The
                                            // chosen category is remembered, and each row's
                                            // catalog-number field is limited to it. An unknown
                                            // category code ends the search over form fields.
                                            if (tableFFTS.TableRows.Count > 1)// is not a new row
                                            {
                                                var b = ff.Value;
                                                if (!string.IsNullOrEmpty(b) && !b.Equals(Strings.SelectValue))
                                                {
                                                    var catalogCategory = _catalogItemsService.GetCatalogCategoryByCode(b);
                                                    if (catalogCategory == null)
                                                    {
                                                        break;
                                                    }

                                                    ff.PreviousCatalogCategoryCodeToAutoPopulateTable = catalogCategory.Code;
                                                    for (int i = 1; i < tableFFTS.TableRows.Count; i++)
                                                    {
                                                        foreach (var ffCatalogNumber in tableFFTS.TableRows[i])
                                                        {
                                                            if (tableFFTS.AutoPopulatedCatalogItemFormFieldID.Equals(ffCatalogNumber.ID, StringComparison.InvariantCultureIgnoreCase))
                                                            {
                                                                ffCatalogNumber.LimitToCatalogCategoryCode = catalogCategory.Code;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    PopulateTableByCatalogCategory(tableFFTS, catalogCategoryFormFieldID);
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For task forms, refreshes the asset values for the company and reloads the list once for
        /// each asset table found. Each pass repeats the same work.
        /// </summary>
        private void InitAssets()
        {
            if (_task != null)
            {
                GetAssetsTableIDs(AllFormFields).ToList().ForEach(async assetsTableFFTS =>
                {
                    _assetsService.UpdateValues(_companyCode);
                    _assets = _assetsService.GetAssetsList();
                });
            }
        }

        /// <summary>
        /// The header row is skipped, and only the first numOfRowsToUpdate data rows are changed.
        /// For example, with 2 and four data rows, index 1 and 2 pass (2 &gt; 0, 2 &gt; 1) and
        /// index 3 fails (2 &gt; 2).
        /// </summary>
        private void UpdateTableRecordWithDisableDelete(List<List<FormFieldToSend>> tableRows, int numOfRowsToUpdate, bool disableDelete = true, bool disableAddRow = true)
        {
            int index = 1;
            bool skipFirstRow = true;
            foreach (var row in tableRows)
            {
                if (skipFirstRow)
                {
                    skipFirstRow = false;
                    continue;
                }

                if (numOfRowsToUpdate > index - 1)
                {
                    foreach (var ffts in row)
                    {
                        ffts.CanBeDeleted = !disableDelete;
                        ffts.CanAddRow = !disableAddRow;
                    }
                }
                index++;
            }
        }

        #endregion
    }
}
