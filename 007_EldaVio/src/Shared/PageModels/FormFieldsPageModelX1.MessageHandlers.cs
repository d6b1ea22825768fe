#define stam //Message_AfterDorviNorCall, Message_AfterDataTableSelected, Message_AfterCustomerSelected and Message_AfterWebServiceItemSelected subscriptions are unsubscribed as soon as they are entered.

using Acr.UserDialogs;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
	public partial class FormFieldsPageModelX1 : BasePageModel
	{
		private void handleWebServiceCall(string s)
		{

			Logger.GetLogger().Information($"Unsubscribing Message_AfterWebServiceItemSelected form {this.SelectedForm?.Guid}");

			MessagingCenter.Unsubscribe<string>(this, Messages.Message_AfterWebServiceItemSelected);
		}

		private async void handleWebServiceCallWithLoading(FormFieldToSend ffts, WebServiceCallResponse res)
		{
			MyUtils.ShowLoading(Strings.Loading);

			await handleWebServiceCall(ffts, res.WebService);

			MyUtils.HideLoading();
		}


		private async void handleWebServiceCall1(bool needToEvaluateAllFields, FormFieldToSend ffts)
		{
#if stam
			Logger.GetLogger().Information($"Unsubscribing Message_AfterWebServiceItemSelected form {this.SelectedForm?.Guid}");

			MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_AfterWebServiceItemSelected);

#endif


			if (ffts.ParentFieldGuid == Guid.Empty || string.IsNullOrEmpty(ffts.ID))
			{
				await MyUtils.ExecuteActionWithProgressDialogAsync("handle web service call outside table", () =>
				{
					EvaluateVisibilityAndCalcFormulaOnFormFields(needToEvaluateAllFields ? null : ffts.ID, ffts, null, -1, false, null, true);
				});
			}
			else
			{
				await MyUtils.ExecuteActionWithProgressDialogAsync("handle web service call inside table", () =>
				{
					EvaluateVisibilityAndCalcFormulaOnFormFields(needToEvaluateAllFields ? null : ffts.ID, ffts, null, -1, false, null, true);
				});
			}
		}

		private async void Message_AfterCustomerSelected(FormFieldToSend ffts, string ss, Poi selectedPoi)
		{
#if stam
			Logger.GetLogger().Information($"Unsubscribing Message_AfterCustomerSelected form {this.SelectedForm?.Guid}");

			MessagingCenter.Unsubscribe<string, Poi>("", Messages.Message_AfterCustomerSelected);

#endif
			ffts.Value = selectedPoi.CustomerNumber;
			ffts.ValueBehind = selectedPoi.Name;

			await MyUtils.ExecuteActionWithProgressDialogAsync("Message_AfterCustomerSelected", () =>
			{
				EvaluateVisibilityAndCalcFormulaOnFormFields(ffts.ID, null, null, -1, true, null, true);
			});
		}


		private async void Message_AfterDataTableSelected(FormFieldToSend ffts, FormFieldToSend ffts1)
		{
#if stam

			Logger.GetLogger().Information($"Unsubscribing Message_AfterDataTableSelected form {this.SelectedForm?.Guid}");

			MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_AfterDataTableSelected);
#endif

			int currentRowPosition = ffts1.CurrentRowNum;
			if (currentRowPosition != -1)
				currentRowPosition++;

			await MyUtils.ExecuteActionWithProgressDialogAsync("Message_AfterDataTableSelected", () =>
			{
				EvaluateVisibilityAndCalcFormulaOnFormFields(null, null, ffts1.IDOrGuid, currentRowPosition, false, ffts1.TableGuid, !string.IsNullOrEmpty(ffts1.TableGuid) && _referencedTableGuids.Contains(ffts1.TableGuid));
			});

			// refresh upper upper form fields
			if (!ffts.ParentFieldGuid.Equals(Guid.Empty))
				MessagingCenter.Send(ffts, Messages.Message_RefreshFormFieldsToDisplay);
		}

		private async void Message_AfterDorviNorCall(FormFieldToSend ffts, string result)
		{
#if stam
			Logger.GetLogger().Information($"Unsubscribing Message_AfterDorviNorCall form {this.SelectedForm?.Guid}");

			MessagingCenter.Unsubscribe<string>(this, Messages.Message_AfterDorviNorCall);
#endif

			Logger.GetLogger().Debug("in formfieldspagemodelx1 returned from DorviNor with result {Result}", result);
			DependencyService.Get<IBeepSound>().PlayGoodBeepSound();

			await HandleDorviNorResult(result);

			ffts.IsButtonEnabled = true;
		}

		private void evaluateCurrentTable(string currentTableGuid, bool currentTableIsReferenced)
		{
			EvaluateVisibilityAndCalcFormulaOnFormFields(null, null, null, -1, false, currentTableGuid, currentTableIsReferenced);
		}

		private void evaluateWithWebServiceField(FormFieldToSend ffts, bool needToEvaluateAllFields, string currentTableGuid, bool currentTableIsReferenced)
		{
			EvaluateVisibilityAndCalcFormulaOnFormFields(needToEvaluateAllFields ? null : ffts.ID, ffts, null, -1, false, currentTableGuid, currentTableIsReferenced);
		}

		private void evaluateRowInUpdateMode(FormFieldToSend ffts, int currentRowPosition, string currentTableGuid, bool currentTableIsReferenced)
		{
			EvaluateVisibilityAndCalcFormulaOnFormFields(ffts.ID, null, null, currentRowPosition, true, currentTableGuid, currentTableIsReferenced);
		}

		private async void alertErrorMessage(string errorMessage)
		{
			await System.Threading.Tasks.Task.Delay(10);
			await MyUtils.AlertAsync(errorMessage, Strings.Attention, Strings.OK);
		}

		private void fillFieldFromWebServiceResponse(WebServiceCallResponse res, FormFieldToSend ffts, WebServiceCallBaseFieldResponse field)
		{
			if (!string.IsNullOrEmpty(field.ID))
			{
				FormFieldToSend currFFTS = AllFormFields.Find(ffts2 => !string.IsNullOrEmpty(ffts2.ID) && ffts2.ID.Equals(field.ID));
				if (currFFTS != null)
				{
					switch (field)
					{
						case WebServiceCallFieldResponse fieldResponse:
							if (res.ResponseVersion == 2)
							{
								if (currFFTS.Type == FormFieldType.RadioButtons
									&& currFFTS.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email
									&& fieldResponse.Value == string.Empty)
								{ currFFTS.SelectedIndex = -1; }

								currFFTS.Value = fieldResponse.Value;
							}
							else
							{
								MyUtils.FillFormFieldFromData(currFFTS, fieldResponse.Value, fieldResponse.ValueBehind, _filesService);
							}
							break;
						case WebServiceCallTableFieldResponse fieldResponse:
							if (currFFTS.Type != FormFieldType.Table)
								break;

							if (fieldResponse.IsOverrideData)
								currFFTS.TableRows.RemoveRange(1, currFFTS.TableRows.Count - 1);

							int rowIndex = currFFTS.TableRows.Count;

							short MAX_ROWS_TO_DISPLAY = 1;
							if (!string.IsNullOrEmpty(currFFTS.MaxLengthExpression))
							{
								string calcResult = currFFTS.CalcFormula("{" + currFFTS.MaxLengthExpression + "}", currFFTS.RelatedFormFields, null, null);
								short.TryParse(calcResult, out MAX_ROWS_TO_DISPLAY);
							}

							short numOfMaxRows = (currFFTS.MaxLength == null) ? MAX_ROWS_TO_DISPLAY : (short)currFFTS.MaxLength;

							fieldResponse.Rows.ForEach(row =>
							{
								if (currFFTS.TableRows.Count <= numOfMaxRows)
								{
									List<FormFieldToSend> newRow = new List<FormFieldToSend>();
									foreach (FormFieldToSend tableField in currFFTS.TableRows[0])
									{
										newRow.Add(new FormFieldToSend(tableField, currFFTS.Guid.ToString(), rowIndex - 1));
									}
									try
									{
										foreach (FormFieldToSend newRowField in newRow)
										{
											newRowField.SelectedItem = null;
											newRowField.Init(_navigation, _formsService, _employeesService, _tasksService, null, null, null, null, SelectedForm.Guid, _task, _entryType, _customerPoi, null, null, null, newRow);
										}
									}
									catch (Exception e)
									{
										Logger.GetLogger().Error(e, "In handleWebServiceCall");
									}
									row.ForEach(tableField =>
									{
										FormFieldToSend rowFFTS = newRow.Find(ffts2 => !string.IsNullOrEmpty(ffts2.ID) && ffts2.ID.Equals(tableField.ID));
										if (rowFFTS != null)
										{
											if (res.ResponseVersion == 2)
											{
												rowFFTS.Value = tableField.Value;
											}
											else
											{
												MyUtils.FillFormFieldFromData(rowFFTS, tableField.Value, tableField.ValueBehind, _filesService);
											}
										}
									});
									currFFTS.TableRows.Add(newRow);
									// evaluate RequiredExpression for all fields of the new row
									newRow.ForEach(ff => ff.IsRequiredByExpression = (ff.CheckFlags(FormFieldFlags.Required) && string.IsNullOrEmpty(ff.RequiredExpression)) ||
										(!string.IsNullOrEmpty(ff.RequiredExpression) && ffts.CalcIsSatisfied(AllFormFields, _task, ff.RequiredExpression)));
									rowIndex++;
								}
							});

							currFFTS.NumOfRowsString = $"{currFFTS.TableRows.Count - 1} {Strings.RowsFilled}";

							break;
					}
				}
			}
		}

		private void addOutboxItemForTask(Form selectedForm, Poi customerPoi, Task t)
		{
			OutboxItem oi = new OutboxItem(
								MyUtils.GetCurrentDateTime(true, false),
								_entryType,
								MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[0], SelectedForm, _entryType, t, null),
								MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[1], SelectedForm, _entryType, t, null),
								MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[2], SelectedForm, _entryType, t, null),
								_formToSend.BuildXML(),
								selectedForm.Name,
								customerPoi?.Name,
								t.Number,
								null,
								OutboxItemStatus.InProgress,
								0,
								0,
								_bid?.Guid.ToString(),
								null,
								0,
								selectedForm.Guid);

			_outboxItems.Add(oi);
		}

		private void loadFileData(File file)
		{
			_filesService.LoadFileData(ref file);
		}

		private bool isLastSelectedFormField(FormFieldToSend ffts)
		{
			return _outboxItem.LastSelectedFormFieldGuid.Equals(ffts.Guid);
		}

		private void setOutboxItem(OutboxItem oi, FormFieldToSend ffts)
		{
			ffts.OutboxItem = oi;
		}
	}
}
