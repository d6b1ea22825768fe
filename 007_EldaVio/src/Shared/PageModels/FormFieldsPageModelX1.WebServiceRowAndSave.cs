/*
 * Web-service responses become new table rows here, and the in-progress form is either kept in or
 * removed from the outbox. handleWebServiceCall gives handleWithWebService3 a callback. Each
 * response list is turned into a row copied from the table's first row, which is initialised and
 * filled by field ID, then appended, after which rowIndex advances. saveForm picks update or
 * delete of the outbox item from the form flags and _entryType.
 */
using System;
using EldaVio.Globals;

using System.Collections.Generic;
using System.Threading.Tasks;

using Xamarin.Forms;

using EldaVio.AppLogic.PageModels;
using EldaVio.Shared.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;

#nullable disable
namespace EldaVio.Shared.PageModels
{
    public partial class FormFieldsPageModelX1 : BasePageModel
    {
        /// <summary>
        /// Nothing is added when this runs; a row is appended only each time handleWithWebService3
        /// invokes HandleWSResponse with a response list.
        /// </summary>
        private void handleWebServiceCall(FormFieldToSend currFFTS)
        {
            Action<List<WebServiceCallFieldResponse>> HandleWSResponse = (row) =>
            {
                // The check runs before the append, so a table holding exactly Config.MaxRows rows
                // still receives one more; for example, with MaxRows 10 and 10 rows present, the
                // table reaches 11.
                if (currFFTS.TableRows.Count <= Config.MaxRows)
                {
                    List<FormFieldToSend> newRow = new List<FormFieldToSend>();
                    // Row 0 is the template: each of its fields is copied, tagged with the table's
                    // Guid and the index rowIndex - 1.
                    foreach (FormFieldToSend c in currFFTS.TableRows[0])
                    {
                        var newFFTS = new FormFieldToSend(c, currFFTS.Guid.ToString(), rowIndex - 1);

                        newRow.Add(newFFTS);
                    }

                    try
                    {
                        foreach(var asd in newRow)
                        {
                            // The selection copied from the template is cleared, and the whole
                            // newRow list is passed to each field's Init.
                            asd.SelectedItem = null;
                            asd.Init(_navigation, _formsService, _employeesService,
                               _tasksService, null, null, null, null, SelectedForm.Guid, _task,
                               _entryType, _customerPoi, null, null, null, newRow, false);
                        }
                    }
                    catch (Exception err)
                    {
                        // An Init failure is logged and swallowed, so the row is still filled and
                        // appended.
                        EldaVio.Globals.Logger.GetLogger().Error(err, "In handleWebServiceCall");
                    }


                    row.ForEach((tableField) =>
                    {
                        // Response fields match row fields only by a non-empty ID, and response
                        // entries with no match are ignored.
                        FormFieldToSend ffts = newRow.Find((ffts3) =>
                            !string.IsNullOrEmpty(ffts3.ID) && ffts3.ID.Equals(tableField.ID));

                        if (ffts != null)
                        {
                            // When res.ResponseVersion is 2 the raw Value is assigned; any other
                            // version goes through FillFormFieldFromData with ValueBehind and the
                            // files service.
                            if (res.ResponseVersion == 2)
                                ffts.Value = tableField.Value;
                            else
                                MyUtils.FillFormFieldFromData(ffts, tableField.Value, tableField.ValueBehind, _filesService);
                        }
                    });

                    currFFTS.TableRows.Add(newRow);
                    // Visibility and formulas are evaluated for each new field only after the row
                    // has been appended.
                    newRow.ForEach(EvaluateVisibilityAndCalcFormulaChangeAllNecesaryIfNeeded);
                    ++rowIndex;
                }
            };

            handleWithWebService3(SelectedForm, currFFTS, null, HandleWSResponse);
        }

        /// <summary>
        /// Perform save form to Outboxservice as await (sequence)
        /// </summary>
        private async Task saveForm()
        {
            // A form flagged FormCannotBeSentToServer never stays in the outbox, whatever the
            // entry type.
            if (SelectedForm.Flags.HasFlag(FormFlags.FormCannotBeSentToServer))
            {
                DeleteOutboxItem();

                return;
            }

            switch (_entryType)
            {
                case EntryType.TaskFormFill:
                case EntryType.FormFilled:

                    // Answering yes keeps the item as InProgress, and answering no deletes it.
                    var result = await MyUtils.ConfirmAsync(
                        Strings.WouldYouLikeToSaveTheForm, Strings.Attention, Strings.Yes, Strings.No);

                    if (result)
                    {
                        MyUtils.ShowLoading(Strings.Loading);
                        UpdateOutboxItem(OutboxItemStatus.InProgress, false, false);

                        MyUtils.HideLoading();
                    }
                    else
                    {
                        DeleteOutboxItem();
                    }

                    // Both answers end with the timer cancelled and the saved-forms list told to
                    // refresh, on the main thread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        CancelTimerSaveForm();

                        MessagingCenter.Send("", Messages.Message_UpdateSavedFormsListUI);
                    });

                    break;
                case EntryType.ReadyForReview:
                    MyUtils.ShowLoading(Strings.Loading);

                    // Review entries are saved without asking, with the second UpdateOutboxItem
                    // argument true.
                    UpdateOutboxItem(OutboxItemStatus.InProgress, true, false);
                    CancelTimerSaveForm();

                    MyUtils.HideLoading();

                    break;
                default:
                    // Every other entry type discards the outbox item.
                    DeleteOutboxItem();
                    break;
            }
        }

        private enum MeterAction
        {
            Original = 0,
            New = 1,
            Replace = 2,
        }
    }
}
