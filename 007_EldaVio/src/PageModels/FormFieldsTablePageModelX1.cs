/*
 * Drives a modal page that edits one table form field row by row, keeping the rows in that field's
 * TableRows list. Dynamic tables keep a template row at index 0 and user rows from index 1 on.
 * Static tables use every index, each with its own title. The navigation, copy and discard
 * commands first validate the current row, then change TableRows and end in SetCurrentRow.
 * SetCurrentRow initializes the row's fields, recomputes the Can* flags and calls
 * RefreshFormFieldsToDisplay for visibility, read-only and required state. MessagingCenter
 * handlers repeat that refresh as fields change, an optional side menu mirrors the rows, and OK or
 * an emptied table sends the field back and closes the page.
 */
using Autofac;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using EldaVio.Shared.Utils;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.PageModels
{
	public class FormFieldsTablePageModelX1 : BasePageModel
    {
		/// <summary>
		/// Every field of the row shown, in row order, hidden ones included; SetCurrentRow rebuilds
		/// it, and row validation and expression evaluation read it.
		/// </summary>
		private List<FormFieldToSend> _currentRowFields;
		public List<FormFieldToSend> CurrentRowFields
		{
			get { return _currentRowFields; }
			set
			{
				if (Equals(_currentRowFields, value))
				{
					return;
				}
				_currentRowFields = value;
				OnPropertyChanged(nameof(CurrentRowFields));
			}
		}

		/// <summary>
		/// Side drawer entries, created for rows from index 1 on; it stays null when ShowMenu is
		/// false, which every menu helper treats as nothing to do.
		/// </summary>
		private ObservableCollection<TableSideMenuRow> _menuRows;
		public ObservableCollection<TableSideMenuRow> MenuRows
		{
			get { return _menuRows; }
			set
			{
				if (Equals(_menuRows, value))
				{
					return;
				}
				_menuRows = value;
				OnPropertyChanged(nameof(MenuRows));
			}
		}

        /// <summary>
        /// Menu text template cut out of AdditionalSettings; CreateDrawerMenuTemplate computes it
        /// once and every menu entry reuses it.
        /// </summary>
        private string _drawerMenuTemplate
        {
            get { return _drawerMenuTemplateInternalValue; }
            set
            {
                if (string.Equals(_drawerMenuTemplateInternalValue, value, StringComparison.Ordinal))
                {
                    return;
                }
                _drawerMenuTemplateInternalValue = value;
                OnPropertyChanged(nameof(_drawerMenuTemplate));
            }
        }

        /// <summary>
        /// The subset of CurrentRowFields whose visible expression holds, rebuilt by
        /// RefreshFormFieldsToDisplay; linked selection values are written only into fields found
        /// here.
        /// </summary>
        private List<FormFieldToSend> _currentRowVisibleFields;
        public List<FormFieldToSend> CurrentRowVisibleFields
        {
            get { return _currentRowVisibleFields; }
            set
            {
                if (Equals(_currentRowVisibleFields, value))
                {
                    return;
                }
                _currentRowVisibleFields = value;
                OnPropertyChanged(nameof(CurrentRowVisibleFields));
            }
        }

        private string _labelToDisplay;
        public string LabelToDisplay
        {
            get { return _labelToDisplay; }
            set
            {
                if (string.Equals(_labelToDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }
                _labelToDisplay = value;
                OnPropertyChanged(nameof(LabelToDisplay));
            }
        }

		/// <summary>
		/// Count of user rows: TableRows.Count for a static table, and TableRows.Count minus the
		/// template row for a dynamic one; the constructor first sets the raw count, which NextRow
		/// then corrects for dynamic tables.
		/// </summary>
		private int _numOfRows;
		public int NumOfRows
		{
			get { return _numOfRows; }
			set
			{
				if (_numOfRows == value)
				{
					return;
				}
				_numOfRows = value;
				OnPropertyChanged(nameof(NumOfRows));
			}
		}

		private bool _isFirstRow;
		public bool IsFirstRow
		{
			get { return _isFirstRow; }
			set
			{
				if (_isFirstRow == value)
				{
					return;
				}
				_isFirstRow = value;
				OnPropertyChanged(nameof(IsFirstRow));
			}
		}

		private bool _isLastRow;
		public bool IsLastRow
		{
			get { return _isLastRow; }
			set
			{
				if (_isLastRow == value)
				{
					return;
				}
				_isLastRow = value;
				OnPropertyChanged(nameof(IsLastRow));
			}
		}

		/// <summary>
		/// Index into TableRows of the row shown; after construction only SetCurrentRow writes it.
		/// </summary>
		private int _currentRowNum;
		public int CurrentRowNum
		{
			get { return _currentRowNum; }
			private set
			{
				if (_currentRowNum == value)
				{
					return;
				}
				_currentRowNum = value;
				OnPropertyChanged(nameof(CurrentRowNum));
			}
		}

		private FormFieldToSend _formFieldToSendInternalValue;
		/// <summary>
		/// The table field being edited; ShowMenu is derived from it, so the setter raises a change
		/// for both.
		/// </summary>
		public FormFieldToSend _formFieldToSend
		{
			get { return _formFieldToSendInternalValue; }
			set
			{
				if (Equals(_formFieldToSendInternalValue, value))
				{
					return;
				}
				_formFieldToSendInternalValue = value;
				OnPropertyChanged(nameof(ShowMenu));
				OnPropertyChanged(nameof(_formFieldToSend));
			}
		}

		private int _deleteImageColumnSpan;
		public int DeleteImageColumnSpan
		{
			get { return _deleteImageColumnSpan; }
			set
			{
				if (_deleteImageColumnSpan == value)
				{
					return;
				}
				_deleteImageColumnSpan = value;
				OnPropertyChanged(nameof(DeleteImageColumnSpan));
			}
		}

        /// <summary>
        /// The side menu exists only when AdditionalSettings has text; SetSideMenuItems and
        /// CreateDrawerMenuTemplate return early otherwise.
        /// </summary>
        public bool ShowMenu => !string.IsNullOrEmpty(_formFieldToSend.AdditionalSettings);

		private bool _isStaticTable;
		public bool IsStaticTable
		{
			get { return _isStaticTable; }
			set
			{
				if (_isStaticTable == value)
				{
					return;
				}
				_isStaticTable = value;
				OnPropertyChanged(nameof(IsStaticTable));
			}
		}

		private bool _isDynamicTable;
		public bool IsDynamicTable
		{
			get { return _isDynamicTable; }
			set
			{
				if (_isDynamicTable == value)
				{
					return;
				}
				_isDynamicTable = value;
				OnPropertyChanged(nameof(IsDynamicTable));
			}
		}

		/// <summary>
		/// Mirrors whether the current static row is marked filled; SetCurrentRowIsDirty ignores
		/// dynamic tables, so for them this stays false.
		/// </summary>
		private bool _isDirty;
		public bool IsDirty
		{
			get { return _isDirty; }
			set
			{
				if (_isDirty == value)
				{
					return;
				}
				_isDirty = value;
				OnPropertyChanged(nameof(IsDirty));
			}
		}

		/// <summary>
		/// Upper bound on user rows, compared with NumOfRows to decide CanAdd, CanNext and each
		/// row's CanAddRow flag.
		/// </summary>
		private short _numOfMaxRows;
		public short NumOfMaxRows
		{
			get { return _numOfMaxRows; }
			set
			{
				if (_numOfMaxRows == value)
				{
					return;
				}
				_numOfMaxRows = value;
				OnPropertyChanged(nameof(NumOfMaxRows));
			}
		}

		private bool _isAddRowPermission;
		public bool IsAddRowPermission
		{
			get { return _isAddRowPermission; }
			set
			{
				if (_isAddRowPermission == value)
				{
					return;
				}
				_isAddRowPermission = value;
				OnPropertyChanged(nameof(IsAddRowPermission));
			}
		}

		private bool _isOpen;
		public bool IsOpen
		{
			get { return _isOpen; }
			set
			{
				if (_isOpen == value)
				{
					return;
				}
				_isOpen = value;
				OnPropertyChanged(nameof(IsOpen));
			}
		}

		private bool _canPrev;
		public bool CanPrev
		{
			get { return _canPrev; }
			set
			{
				if (_canPrev == value)
				{
					return;
				}

				_canPrev = value;
				OnPropertyChanged(nameof(CanPrev));
			}
		}

		private bool _canAdd;
		public bool CanAdd
		{
			get { return _canAdd; }
			set
			{
				if (_canAdd == value)
				{
					return;
				}
				_canAdd = value;
				OnPropertyChanged(nameof(CanAdd));
			}
		}

		private bool _canNext;
		public bool CanNext
		{
			get { return _canNext; }
			set
			{
				if (_canNext == value)
				{
					return;
				}
				_canNext = value;
				OnPropertyChanged(nameof(CanNext));
			}
		}

		private bool _canDelete;
		public bool CanDelete
		{
			get { return _canDelete; }
			set
			{
				if (_canDelete == value)
				{
					return;
				}
				_canDelete = value;
				OnPropertyChanged(nameof(CanDelete));
			}
		}

		private readonly IFormsService _formsService;
		private readonly IFilesService _filesService;
		private readonly IEmployeesService _employeesService;
		private readonly ITasksService _tasksService;
		private readonly Guid _formGuid;
		private readonly INavigation _navigation;
		private readonly IFormDataTableRowsService _formDataTableRowsService;
		private readonly Task _task;
		private readonly Bid _bid;
		private readonly EntryType entryType;
		/// <summary>
		/// True while SetCurrentRow runs Init on a row's fields, so the selected item handler drops
		/// messages raised during that setup.
		/// </summary>
		private bool _isInit;
		/// <summary>
		/// Covers the whole of SetCurrentRow; while it is set, the handler skips its own refresh
		/// because SetCurrentRow ends with one.
		/// </summary>
		private bool _inSetCurrentRow;
		/// <summary>
		/// Field that receives the camera scanner's result; OnBarCodeScanRequest sets it before the
		/// scan page opens.
		/// </summary>
		private FormFieldToSend _currFormFieldToSend;
		/// <summary>
		/// Re-entry guard shared by NextRow, PrevRow, CopyRow and GoToRow, so a second tap while
		/// one of them is running is ignored.
		/// </summary>
		private bool _isButtonPressed;
		private readonly Poi _customerPoi;
		/// <summary>
		/// Source for PopulateValuesFromLinkedSelectionBoxes; while it is null that method does
		/// nothing.
		/// </summary>
		private FormFieldToSend fftsToPopulateValues;

		/// <summary>
		/// The passed field object is kept by reference, so rows added, copied or removed here
		/// change the caller's table. The order of steps matters: services and table kind come
		/// first, then the row limit, then the first row is shown, and only after that are the
		/// commands, message handlers and side menu created.
		/// </summary>
		public FormFieldsTablePageModelX1(ref FormFieldToSend formFieldToSend, Task task, EntryType entryType, Guid formGuid, INavigation navigation, Poi customerPoi, Bid bid = null)
		{
			_task = task;
			_bid = bid;
			this.entryType = entryType;
			_customerPoi = customerPoi;
			_navigation = navigation;
			_formGuid = formGuid;
			_formsService = EldaVio.Globals.IOCContainer.Container.Resolve<IFormsService>();
			_filesService = EldaVio.Globals.IOCContainer.Container.Resolve<IFilesService>();
			_employeesService = EldaVio.Globals.IOCContainer.Container.Resolve<IEmployeesService>();
			_tasksService = EldaVio.Globals.IOCContainer.Container.Resolve<ITasksService>();
			_formDataTableRowsService = EldaVio.Globals.IOCContainer.Container.Resolve<IFormDataTableRowsService>();

			_isButtonPressed = false;
			// A table is static when the field carries row titles; any other table is treated as
			// dynamic, with a template row at index 0.
			IsStaticTable = formFieldToSend.StaticTableRowsTitles != null;
			IsDynamicTable = !IsStaticTable;

			_formFieldToSend = formFieldToSend;

			// Default limit of one row. When the formula result is not a number, short.TryParse
			// leaves 0 in numOfMaxRows.
			short numOfMaxRows = 1;
			if (!string.IsNullOrEmpty(_formFieldToSend.MaxLengthExpression))
			{
				// The expression is wrapped in braces so CalcFormula evaluates it against the
				// related form fields; the bool result of TryParse is discarded.
				_ = short.TryParse(_formFieldToSend.CalcFormula("{" + _formFieldToSend.MaxLengthExpression + "}", _formFieldToSend.RelatedFormFields, null, null), out numOfMaxRows);
			}
			// An explicit MaxLength wins; with MaxLength null and no expression the limit is 1.
			NumOfMaxRows = _formFieldToSend.MaxLength ?? numOfMaxRows;

			CurrentRowNum = 0;
			IsFirstRow = true;
			// A dynamic table starts at row 0, the template, so a count of 1 means only the
			// template exists.
			IsLastRow = _formFieldToSend.TableRows.Count == 1;
			NumOfRows = _formFieldToSend.TableRows.Count;
			// Rows may be added when the table has no initial value, or when the table still
			// allows additions to rows created from its initial value.
			IsAddRowPermission = string.IsNullOrEmpty(_formFieldToSend.InitialValueString) || _formFieldToSend.IsAllowAddRowsCreatedByInitialValue;
			if (IsStaticTable)
			{
				// Static tables show their first titled row directly. Dynamic tables go through
				// NextRow, where validation passes because CurrentRowFields is still null. With
				// only the template present it appends a first user row; otherwise it moves from
				// row 0 to row 1.
				SetCurrentRow(0, true);
			}
			else
			{
				NextRow();
			}

			NextRowCommand = new Command(NextRow);
			PrevRowCommand = new Command(PrevRow);
			DiscardRowCommand = new Command(async () => await DiscardRow());
			CopyRowCommand = new Command(CopyRow);
			// OK validates the current row and then the table field itself. Only when both pass
			// does it drop the subscriptions, send the table field back and close the modal page;
			// otherwise the alert stays and the page remains.
			OKCommand = new Command(async () =>
			{
				StartJob();
				if (IsValidTableRow() && IsValidTableRowsMinMax())
				{
					UnRegisterMessagingCenter();
					MessagingCenter.Send(_formFieldToSend, Messages.Message_SelectedItem);
					await NavigationPopModalAsync(_navigation);
				}
				EndJob();
			}, CanPopPage);

			// Subscriptions are made only after the first row is shown, so the messages
			// SetCurrentRow sends during construction reach no handler here.
			SubscribeMessages();
			SetSideMenuItems();
		}

		private void SubscribeMessages()
		{
			// Runs when a field reports a change. Messages sent while SetCurrentRow initializes
			// fields are dropped, and linked selection boxes are left alone here.
			MessagingCenter.Subscribe<FormFieldToSend>(this, Messages.Message_SelectedItem, async ffts =>
			{
				if (_isInit)
				{
					return;
				}

				if (ffts.Type == FormFieldType.LinkedSelectionBoxes)
				{
					return;
				}
				try
				{
					StartJob();

					// A number field with OK or warning expressions only gets its validation
					// colour recomputed, then returns without a refresh. When both expressions are
					// set the warning result wins: a satisfied warning shows red even if the OK
					// test passed.
					if (ffts.Type == FormFieldType.Number)
					{
						if (!string.IsNullOrEmpty(ffts.OKExpression) || !string.IsNullOrEmpty(ffts.WarningExpression))
						{
							if (!string.IsNullOrEmpty(ffts.OKExpression))
							{
								ffts.ValidationTextColor = ffts.CalcIsSatisfied(CurrentRowFields, _task, ffts.OKExpression) ? StyleKit.Colors.Green : StyleKit.Colors.Red;
							}
							if (!string.IsNullOrEmpty(ffts.WarningExpression))
							{
								ffts.ValidationTextColor = ffts.CalcIsSatisfied(CurrentRowFields, _task, ffts.WarningExpression) ? StyleKit.Colors.Red : StyleKit.Colors.Green;
							}
							return;
						}
					}

					// Outside SetCurrentRow a change can alter other fields' visibility, required
					// state and computed labels, as well as the side menu text, so both are
					// rebuilt.
					if (!_inSetCurrentRow)
					{
						RefreshFormFieldsToDisplay(false);
						UpdateMenuRows();
					}
				}
				finally
				{
					EndJob();
				}
			});

			// Refresh requested from elsewhere; it re-evaluates the row and the menu without
			// checking _inSetCurrentRow.
			MessagingCenter.Subscribe<FormFieldToSend>(this, Messages.Message_RefreshFormFieldsToDisplay, (ffts) =>
			{
				StartJob();
				RefreshFormFieldsToDisplay(false);
				UpdateMenuRows();
				EndJob();
			});
		}

		/// <summary>
		/// Splits FormDataTableTextSelectionBoxes on "^^^" and gives the i-th piece to the field
		/// whose ID is the i-th column id of the form data table. Ids with no visible field are
		/// skipped. Any exception, such as fewer pieces than ids, is logged and ends the loop.
		/// </summary>
		public void PopulateValuesFromLinkedSelectionBoxes()
		{
			try
			{
				if (fftsToPopulateValues != null)
				{
					List<string> rowIds = _formDataTableRowsService.GetColumnData(fftsToPopulateValues.FormDataTableGuid);
					var values = fftsToPopulateValues.FormDataTableTextSelectionBoxes.Split(new string[] { "^^^" }, StringSplitOptions.None);
					var i = 0;
					foreach (var rowId in rowIds)
					{
						UpdateFormFieldToSendValue(fftsToPopulateValues, rowId, values[i]);
						i++;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.GetLogger().Error(ex, "In PopulateValuesFromLinkedSelectionBoxes");
			}
		}

		/// <summary>
		/// Writes the value into the visible field with that ID. For combo boxes, the last item
		/// whose title equals the value becomes selected, and the first item is used if nothing is
		/// selected afterwards.
		/// </summary>
		private void UpdateFormFieldToSendValue(FormFieldToSend ffts, string id, string value)
		{
			var row = CurrentRowVisibleFields.Find(f => f.ID.Equals(id));
			if (row != null)
			{
				row.ValueBehind = value;
				row.Value = value;
				if (row.Type == FormFieldType.ComboBox && row.ComboboxItems != null && row.ComboboxItems != null)
				{
					foreach (var comboBoxItem in row.ComboboxItems)

					{
						if (comboBoxItem.Title.Equals(value))
						{
							row.SelectedItem = comboBoxItem;
						}
					}

					if (row.SelectedItem == null)
					{
						row.SelectedItem = row.ComboboxItems[0];
					}
				}
			}
		}

		/// <summary>
		/// Builds the drawer once. The template is cut first; then each row from index 1 to the end
		/// is initialized and given an entry, so row 0 gets none. Row 1 is highlighted at the end,
		/// and an exception partway through leaves the entries made so far.
		/// </summary>
		private void SetSideMenuItems()
		{
		    if (!ShowMenu)
            {
                return;
            }

			CreateDrawerMenuTemplate();
			MenuRows = new ObservableCollection<TableSideMenuRow>();

			try
			{
				for (int i = 1; i < _formFieldToSend.TableRows.Count; i++)
				{
					InitRow(i, true);
					AddMenuRow(i);
				}
			}
			catch (Exception ex)
			{
				Logger.GetLogger().Error(ex, "In SetSideMenuItems");
			}

			HighlightRow(1);
		}

		private void CreateDrawerMenuTemplate()
		{
			if (!ShowMenu)
			{
				return;
			}

			try
			{
				// Computed once; later calls reuse the cached text.
				if (string.IsNullOrEmpty(_drawerMenuTemplate))
				{
					_drawerMenuTemplate = _formFieldToSend.AdditionalSettings;

					// Each literal backslash-n pair in the settings becomes a real line break.
					_drawerMenuTemplate = _drawerMenuTemplate.Replace("\\n", "\n");

					// Keeps the text from the first '[' to the last ']' inclusive, so "Menu:
					// [Name] / [Qty] end" becomes "[Name] / [Qty]". Without a usable bracket pair
					// Substring throws, the exception is logged, and the whole settings text stays
					// as the template.
					var firstSquareBracket = _drawerMenuTemplate.IndexOf('[');
					var lastSquareBracket = _drawerMenuTemplate.LastIndexOf(']');

					_drawerMenuTemplate = _drawerMenuTemplate.Substring(firstSquareBracket, lastSquareBracket - firstSquareBracket + 1);
				}

			}
			catch (Exception ex)
			{
				Logger.GetLogger().Error(ex, "In CreateDrawerMenuTemplate");
			}
		}

		/// <summary>
		/// Clears each field's selected item and runs Init with this model's callbacks (barcode
		/// scan request, dirty marking) and the row's own field list. Failures are logged, so one
		/// bad row does not stop the menu building.
		/// </summary>
		private void InitRow(int rowIndex, bool fromSetSideMenuItems = false)
		{
			try
			{
				foreach (var currFormFieldToSend in _formFieldToSend.TableRows[rowIndex])
				{
					currFormFieldToSend.SelectedItem = null;
					currFormFieldToSend.Init(_navigation, _formsService, _employeesService, _tasksService, null, OnBarCodeScanRequest, null, SetCurrentRowIsDirty, _formGuid, _task, entryType, _customerPoi, null, null, null, _formFieldToSend.TableRows[rowIndex], fromSetSideMenuItems);
				}
			}
			catch (Exception ex)
			{
				Logger.GetLogger().Error(ex, "In InitRow");
			}
		}

		/// <summary>
		/// Appends a drawer entry labelled "Row # n", its text filled from the row's fields; no
		/// entry is made when the template is empty.
		/// </summary>
		private void AddMenuRow(int rowIndex)
		{
			if (string.IsNullOrEmpty(_drawerMenuTemplate))
			{
				return;
			}
			var tableSideMenuRow = new TableSideMenuRow();

			try
			{
				tableSideMenuRow.RowDisplayText = GetMenuRowDisplayText(_formFieldToSend.TableRows[rowIndex]);
				tableSideMenuRow.RowNumber = rowIndex;
				tableSideMenuRow.RowDisplayNumber = string.Format("Row # {0}", rowIndex);

				MenuRows?.Add(tableSideMenuRow);
			}
			catch (Exception ex)
			{
				Logger.GetLogger().Error(ex, "In AddMenuRow");
			}
		}

		/// <summary>
		/// Removes the first entry with a matching RowNumber. The break ends the loop right after
		/// Remove, because continuing to enumerate a modified ObservableCollection throws. The
		/// other entries keep their RowNumber values.
		/// </summary>
		private void RemoveMenuRow(int rowIndex)
		{
			try
			{
				if (MenuRows == null)
				{
					return;
				}

				foreach (var tableSideMenuRow in MenuRows)
				{
					if (MenuRows.Count >= rowIndex && tableSideMenuRow.RowNumber.Equals(rowIndex))
					{
						MenuRows.Remove(tableSideMenuRow);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.GetLogger().Error(ex, "In RemoveMenuRow");
			}
		}

		/// <summary>
		/// Refreshes the text of every entry whose RowNumber equals rowIndex.
		/// </summary>
		private void UpdateMenuRow(int rowIndex)
		{
			try
			{
				if (MenuRows == null)
				{
					return;
				}

				foreach (var tableSideMenuRow in MenuRows)
				{
					if (tableSideMenuRow.RowNumber.Equals(rowIndex))
					{
						tableSideMenuRow.RowDisplayText = GetMenuRowDisplayText(_formFieldToSend.TableRows[tableSideMenuRow.RowNumber]);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.GetLogger().Error(ex, "In UpdateMenuRow");
			}
		}

		/// <summary>
		/// Refreshes every entry's text, but only while the drawer holds exactly TableRows.Count -
		/// 1 entries; entries whose RowNumber points past the end are skipped.
		/// </summary>
		public void UpdateMenuRows()
		{
			try
			{
				if (MenuRows == null)
				{
					return;
				}

				if (MenuRows.Count != _formFieldToSend.TableRows.Count - 1)
				{
					return;
				}

				foreach (var tableSideMenuRow in MenuRows)
				{
					if (_formFieldToSend.TableRows.Count > tableSideMenuRow.RowNumber)
					{
						tableSideMenuRow.RowDisplayText = GetMenuRowDisplayText(_formFieldToSend.TableRows[tableSideMenuRow.RowNumber]);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.GetLogger().Error(ex, "In UpdateMenuRows");
			}
		}

		/// <summary>
		/// Marks as selected only the entry whose RowNumber equals index and clears the rest; with
		/// entries 1 to 3, HighlightRow(2) selects entry 2. When index exceeds the number of
		/// entries nothing changes.
		/// </summary>
		public void HighlightRow(int index)
		{
			try
			{
				if (MenuRows == null)
				{
					return;
				}

				foreach (var tableSideMenuRow in MenuRows)
				{

					if (MenuRows.Count >= index)
					{
						tableSideMenuRow.IsSelected = tableSideMenuRow.RowNumber.Equals(index);
					}
				}

			}
			catch (Exception ex)
			{
				Logger.GetLogger().Error(ex, "In HighlightRow");
			}
		}

		/// <summary>
		/// Jump requested from the drawer. It returns false without moving when another navigation
		/// is running or the current row fails validation.
		/// </summary>
		public bool GoToRow(int rowNum)
		{
			if (_isButtonPressed || !IsValidTableRow())
			{
				return false;
			}

			_isButtonPressed = true;
			SetCurrentRow(rowNum);
			_isButtonPressed = false;

			return true;
		}

		private string _drawerMenuTemplateInternalValue;

        /// <summary>
        /// Each [ID] in the template is replaced by the Value of the field with that ID. With
        /// template "[Name] x[Qty]", Name "Pipe" and Qty "3" the result is "Pipe x3". An unknown ID
        /// yields null, and String.Replace with null removes the placeholder.
        /// </summary>
        private string GetMenuRowDisplayText(List<FormFieldToSend> row)
		{
			if (row == null || string.IsNullOrEmpty(_drawerMenuTemplate))
			{
				return string.Empty;
			}

			var displayText = _drawerMenuTemplate;

			if (displayText.Contains('[') && displayText.Contains(']'))
			{
				// The match is non-greedy, so adjacent placeholders are read one at a time instead
				// of as one span.
				var matches = Regex.Matches(displayText, @"\[(.*?)\]");

				foreach (Match match in matches)
				{
					var id = match.Groups[1].Value;
					var value = row.Find(r => r.ID == id)?.Value;
					displayText = displayText.Replace("[" + id + "]", value);
				}
			}

			return displayText;
		}

		private ICommand _nextRowCommand;
		public ICommand NextRowCommand
		{
			get { return _nextRowCommand; }
			set
			{
				if (Equals(_nextRowCommand, value))
				{
					return;
				}
				_nextRowCommand = value;
				OnPropertyChanged(nameof(NextRowCommand));
			}
		}

		private ICommand _prevRowCommand;
		public ICommand PrevRowCommand
		{
			get { return _prevRowCommand; }
			set
			{
				if (Equals(_prevRowCommand, value))
				{
					return;
				}
				_prevRowCommand = value;
				OnPropertyChanged(nameof(PrevRowCommand));
			}
		}

		private ICommand _discardRowCommand;
		public ICommand DiscardRowCommand
		{
			get { return _discardRowCommand; }
			set
			{
				if (Equals(_discardRowCommand, value))
				{
					return;
				}
				_discardRowCommand = value;
				OnPropertyChanged(nameof(DiscardRowCommand));
			}
		}

		private ICommand _copyRowCommand;
		public ICommand CopyRowCommand
		{
			get { return _copyRowCommand; }
			set
			{
				if (Equals(_copyRowCommand, value))
				{
					return;
				}
				_copyRowCommand = value;
				OnPropertyChanged(nameof(CopyRowCommand));
			}
		}

		private ICommand _okCommand;
		public ICommand OKCommand
		{
			get { return _okCommand; }
			set
			{
				if (Equals(_okCommand, value))
				{
					return;
				}
				_okCommand = value;
				OnPropertyChanged(nameof(OKCommand));
			}
		}

		/// <summary>
		/// Moves forward after validating the current row. On the last row of a dynamic table it
		/// first inserts a copy of the template after the current row and gives it an Init and a
		/// menu entry; a static table stops at its last row. It then recounts rows and sets
		/// CanAddRow on field 0 of the row about to be shown, the field that carries the row's
		/// flags.
		/// </summary>
		public void NextRow()
		{
			if (_isButtonPressed || !IsValidTableRow())
			{
				return;
			}

			_isButtonPressed = true;

			if (IsLastRow && !IsStaticTable)   // add new row
			{
				_formFieldToSend.AddTableRecord(_formFieldToSend.TableRows[0], _formFieldToSend.Guid.ToString(), CurrentRowNum);
				InitRow(CurrentRowNum + 1);

				AddMenuRow(CurrentRowNum + 1);
			}

			if (IsStaticTable)
			{
				if (IsLastRow)
				{
					_isButtonPressed = false;
					return;
				}
			}

			// Static tables count every row; dynamic ones leave out the template, so template plus
			// three rows gives 3.
			NumOfRows = IsStaticTable ? _formFieldToSend.TableRows.Count : _formFieldToSend.TableRows.Count - 1;
			_formFieldToSend.NumOfRowsString = $"{NumOfRows} {Strings.RowsFilled}";

			// Same rule as IsAddRowPermission, recomputed here.
			var canAddRow = string.IsNullOrEmpty(this._formFieldToSend.InitialValueString) || this._formFieldToSend.IsAllowAddRowsCreatedByInitialValue;

			// An empty current row is only logged; the flag code below still indexes field 0 of
			// the next row.
			if (!_formFieldToSend.TableRows[CurrentRowNum].Any(input => true))
			{
				Logger.GetLogger().Error("FormFieldsTablePageModelX1.cs->NextRow, Table {TableGuid} has no form fields", this._formFieldToSend.Guid);
			}

			// With a limit of 3: at 3 rows the next row cannot add, and at 2 rows it follows
			// canAddRow. Above the limit, a next row that is the final row cannot add, while any
			// earlier one follows canAddRow.
			if (NumOfRows == NumOfMaxRows)
			{
				_formFieldToSend.TableRows[CurrentRowNum + 1][0].CanAddRow = false;
			}
			else if (NumOfMaxRows > NumOfRows)
			{
				_formFieldToSend.TableRows[CurrentRowNum + 1][0].CanAddRow = canAddRow;
			}
			else if (NumOfMaxRows < NumOfRows)
			{
				_formFieldToSend.TableRows[CurrentRowNum + 1][0].CanAddRow = false;

				if (NumOfRows > CurrentRowNum + 1)
				{
					_formFieldToSend.TableRows[CurrentRowNum + 1][0].CanAddRow = canAddRow;
				}
			}

			// The move happens only now, so the flags above are in place when SetCurrentRow
			// derives CanNext from them.
			SetCurrentRow(CurrentRowNum + 1);
			HighlightRow(CurrentRowNum);

			_isButtonPressed = false;
		}

		/// <summary>
		/// Validates, then steps back one row unless already on the first; the highlight is
		/// refreshed either way.
		/// </summary>
		public void PrevRow()
		{
			if (_isButtonPressed || !IsValidTableRow())
			{
				return;
			}

			_isButtonPressed = true;

			if (!IsFirstRow)
			{
				SetCurrentRow(CurrentRowNum - 1);
			}

			HighlightRow(CurrentRowNum);
			_isButtonPressed = false;
		}

		/// <summary>
		/// Re-entry guard for DiscardRow, held across the confirmation dialog and the page pop.
		/// </summary>
		private bool IsOnDiscardRow;

		/// <summary>
		/// Deletes the current row after the user confirms. A static table keeps its row count: the
		/// row's files are deleted, the row is replaced in place by fresh field definitions, and
		/// the now empty row is shown again. A dynamic table renumbers stored files first and stops
		/// if that fails; it then removes the row and renumbers the rows that remain. With no rows
		/// left it sends the field back and closes the page.
		/// </summary>
		public async System.Threading.Tasks.Task DiscardRow()
		{
			if (IsOnDiscardRow)
			{
				return;
			}

			IsOnDiscardRow = true;

			if (!await MyUtils.ConfirmAsync(Strings.AreYouSureYouWantToDeleteThisRecord, Strings.Attention, Strings.Yes, Strings.No))
			{
				IsOnDiscardRow = false;
				return;
			}

			// Kept because CurrentRowNum changes before the menu entry is removed.
			var discardedRowNum = CurrentRowNum;

			if (IsStaticTable)
			{
				SetCurrentRowIsDirty(false);
				Logger.GetLogger().Debug("DiscardRow from TablePage '({ID})/{Guid}' with {NumOfStaticRowsFilledString}", _formFieldToSend.ID, _formFieldToSend.Guid, _formFieldToSend.NumOfStaticRowsFilledString);
				DeleteFilesOfCurrentRow();
				_formFieldToSend.TableRows.RemoveAt(CurrentRowNum);

				// New field objects are built from the form's field definitions and ordered by
				// Order, giving the same layout as the removed row with no values.
				var newFirstFormFields = _formsService.GetFormFields(_formGuid, _formFieldToSend.Guid).Select(formFieldTable => new FormFieldToSend(formFieldTable)).OrderBy(currFormField => currFormField.Order).ToList();

				_formFieldToSend.InsertTableRecord(newFirstFormFields, CurrentRowNum, _formFieldToSend.Guid.ToString(), CurrentRowNum);

				SetCurrentRow(CurrentRowNum, true);
			}
			else
			{
				List<File> files = GetTableFilesOrderedByTableRowNum();

				// Renumbering comes before any deletion, so a failure returns before this method
				// deletes anything.
				if (!_filesService.ChangeFilesRowNumberFromSpecificRowNumber(ref files, CurrentRowNum))
				{
					IsOnDiscardRow = false;
					return;
				}

				Logger.GetLogger().Debug("DiscardRow from TablePage '({ID})/{Guid}' with '{NumOfRows}' {StringsRowsFilled}", _formFieldToSend.ID, _formFieldToSend.Guid, NumOfRows - 1, Strings.RowsFilled);

				DeleteFilesOfCurrentRow();
				if (_formFieldToSend.TableRows.Count <= CurrentRowNum)
				{
					IsOnDiscardRow = false;
					return;
				}

				_formFieldToSend.TableRows.RemoveAt(CurrentRowNum);
				// The remaining user rows get CurrentRowNum 0, 1, 2 and so on again, so their
				// numbers stay contiguous.
				UpdateTableCurrentRowPropertyAndFileTableRowNum();

				// Template plus three rows with one discarded leaves Count 3 and NumOfRows 2.
				NumOfRows = _formFieldToSend.TableRows.Count - 1;
				_formFieldToSend.NumOfRowsString = $"{NumOfRows} {Strings.RowsFilled}";

				if (NumOfRows == 0)
				{
					UnRegisterMessagingCenter();

					MessagingCenter.Send(_formFieldToSend, Messages.Message_SelectedItem);

					await NavigationPopModalAsync(_navigation);
				}
				else if (IsLastRow)
				{
					// IsLastRow still describes the removed row, because SetCurrentRow has not run
					// yet. The view moves back to the new last row, which loses CanAddRow once the
					// limit is reached.
					if (NumOfRows >= NumOfMaxRows)
					{
						_formFieldToSend.TableRows[CurrentRowNum - 1][0].CanAddRow = false;
					}

					SetCurrentRow(CurrentRowNum - 1, true);
				}
				else
				{
					// A middle row was removed, so the same index now holds the row that followed
					// it; that row may add rows again while under the limit.
					if (NumOfRows < NumOfMaxRows)
					{
						_formFieldToSend.TableRows[CurrentRowNum][0].CanAddRow = true;
					}

					SetCurrentRow(CurrentRowNum, true);
				}
			}

			IsOnDiscardRow = false;

			// The side menu entry is removed only after the row has moved. A dynamic table uses
			// the index the deleted row had; a static table uses CurrentRowNum + 1.
			RemoveMenuRow(IsStaticTable ? CurrentRowNum + 1 : discardedRowNum);
			HighlightRow(CurrentRowNum);
		}

		/// <summary>
		/// Appends a new row holding copies of the current row's values, then moves to it. Fields
		/// are paired by position, which relies on the fresh definitions and the current row
		/// sharing the Order sort. Pictures, signatures, files, video, locations and the other
		/// listed types are not copied and start empty.
		/// </summary>
		public void CopyRow()
		{
			if (_isButtonPressed || !IsValidTableRow())
			{
				return;
			}

			_isButtonPressed = true;

			var newFormFields = _formsService.GetFormFields(_formGuid, _formFieldToSend.Guid).Select(formFieldTable => new FormFieldToSend(formFieldTable, _formFieldToSend.Guid.ToString())).OrderBy(fftsCurrentRow => fftsCurrentRow.Order).ToList();

			_formFieldToSend.TableRows.Add(newFormFields);
			// NumOfRows is incremented before it is used as the new index: with template plus
			// three rows, Count becomes 5 and NumOfRows 4, the index of the appended row.
			NumOfRows += 1;
			_formFieldToSend.NumOfRowsString = $"{NumOfRows} {Strings.RowsFilled}";

			var newRowNum = NumOfRows;
			InitRow(newRowNum);

			for (var i = 0; i < newFormFields.Count; i++)
			{
				var formFieldsToFill = newFormFields[i];
				var currentTableRowToCopyFrom = _formFieldToSend.TableRows[CurrentRowNum][i];

				switch (currentTableRowToCopyFrom.Type)
				{
					case FormFieldType.Header:
					case FormFieldType.Separator:
					case FormFieldType.ExternalInterfaces:
					case FormFieldType.SequentialNumber:
					case FormFieldType.Signature:
					case FormFieldType.Pictures:
					case FormFieldType.WebServiceCall:
					case FormFieldType.PictureWithAutomaticRecognition:
					case FormFieldType.CreditCardDetails:
					case FormFieldType.FileSelection:
					case FormFieldType.SinglePicture:
					case FormFieldType.Video:
					case FormFieldType.Locations:
						continue;
				}

				formFieldsToFill.Value = currentTableRowToCopyFrom.Value;
				formFieldsToFill.ValueBehind = currentTableRowToCopyFrom.ValueBehind;

				switch (currentTableRowToCopyFrom.Type)
				{
					case FormFieldType.CheckBox:
						formFieldsToFill.IsToggled = currentTableRowToCopyFrom.IsToggled;
						break;
					case FormFieldType.DateTime:
						formFieldsToFill.Date = currentTableRowToCopyFrom.Date;
						formFieldsToFill.Time = currentTableRowToCopyFrom.Time;
						break;
					case FormFieldType.LinkedSelectionBoxes:
						formFieldsToFill.FormDataTableText = currentTableRowToCopyFrom.FormDataTableText;
						break;
					case FormFieldType.ComboBox:
						{
							// For the listed text subtypes, continue moves to the next field of
							// the outer for loop, so no item is selected.
							switch (formFieldsToFill.SubTypeAsEnum)
							{
								case FormFieldSubType.TextboxSubType_DigitsOnly:
								case FormFieldSubType.TextboxSubType_Expression:
								case FormFieldSubType.TextboxSubType_EmailVerification:
									continue;
								default:
									{
										// Multi-selection combos of subtype Any keep only the
										// copied Value. Other combos select the last item whose
										// title equals that Value, falling back to the first item.
										if (formFieldsToFill.ComboboxItems != null && !(formFieldsToFill.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Any && formFieldsToFill.CheckFlags(FormFieldFlags.MultiSelection)))
										{
											foreach (var comboBoxItem in formFieldsToFill.ComboboxItems)
											{
												if (comboBoxItem.Title.Equals(formFieldsToFill.Value))
												{
													formFieldsToFill.SelectedItem = comboBoxItem;
												}
											}

											if (formFieldsToFill.SelectedItem == null)
											{
												formFieldsToFill.SelectedItem = formFieldsToFill.ComboboxItems[0];
											}
										}
									}
									break;
							}
						}
						break;
					case FormFieldType.RadioButtons:
						{
							// Radio buttons also track SelectedIndex. Without a matching title the
							// first option is chosen, except for the Email subtype, which is left
							// unselected.
							if (formFieldsToFill.ComboboxItems != null)
							{
								foreach (var comboBoxItem in formFieldsToFill.ComboboxItems)
								{
									if (comboBoxItem.Title.Equals(formFieldsToFill.Value))
									{
										formFieldsToFill.SelectedItem = comboBoxItem;
										formFieldsToFill.SelectedIndex = formFieldsToFill.ComboboxItems.IndexOf(comboBoxItem);
									}
								}

								if (formFieldsToFill.SelectedItem == null && formFieldsToFill.SubTypeAsEnum != FormFieldSubType.TextboxSubType_Email)
								{
									formFieldsToFill.SelectedItem = formFieldsToFill.ComboboxItems[0];
									formFieldsToFill.SelectedIndex = 0;
								}
							}
						}
						break;
				}
			}

			// All user rows and their files are renumbered before the new row is shown.
			UpdateTableCurrentRowPropertyAndFileTableRowNum();

			SetCurrentRow(newRowNum);

			_isButtonPressed = false;
		}

		/// <summary>
		/// Collects the stored files of every field in the current row for the table's outbox item,
		/// with each field's files sorted by TableRowNum. Returns null when CurrentRowNum is past
		/// the end.
		/// </summary>
		private List<File> GetTableFilesOrderedByTableRowNum()
		{
			var files = new List<File>();

			if (CurrentRowNum >= _formFieldToSend.TableRows.Count)
			{
				return null;
			}

			var outboxItem = _formFieldToSend.OutboxItem;

			_formFieldToSend.TableRows[CurrentRowNum].ForEach(ffts =>
			{
				files.AddRange(_filesService.GetFormFieldFiles(ffts.Guid, outboxItem.Guid).OrderBy(f => f.TableRowNum));
			});

			return files;
		}

		/// <summary>
		/// Deletes, through the files service, every file attached to the current row's fields.
		/// Errors are swallowed so the row removal that follows still happens.
		/// </summary>
		private void DeleteFilesOfCurrentRow()
		{
			if (CurrentRowNum >= _formFieldToSend.TableRows.Count)
			{
				return;
			}

			try
			{
				_formFieldToSend.TableRows[CurrentRowNum].ForEach(
					ffts => ffts.Files?.ForEach(file => _filesService.Delete(file)));
			}
			catch (Exception)
			{
				// ignored
			}
		}

		/// <summary>
		/// Numbers user rows from zero, offset by the template: TableRows[1] gets 0, TableRows[3]
		/// gets 2, and each field's files get the same TableRowNum. Nothing happens when
		/// CurrentRowNum is past the end, and errors are swallowed.
		/// </summary>
		private void UpdateTableCurrentRowPropertyAndFileTableRowNum()
		{
			if (CurrentRowNum >= _formFieldToSend.TableRows.Count)
			{
				return;
			}

			try
			{
				var rowNum = 0;
				for (var i = 1; i < _formFieldToSend.TableRows.Count; i++)
				{
					_formFieldToSend.TableRows[i].ForEach(ffts =>
					{
						ffts.CurrentRowNum = rowNum;
						ffts.Files?.ForEach(file => file.TableRowNum = rowNum);
					});
					rowNum += 1;
				}

			}
			catch (Exception)
			{
				// ignored
			}
		}

		/// <summary>
		/// Every navigation ends here. It sets the label and position flags, initializes each field
		/// of the row and rebuilds CurrentRowFields. It then recomputes the Can* flags, number
		/// colours and static dirty state, and refreshes visibility last. With doNotOptimize or on
		/// the last row, the table field is also broadcast as Message_SelectedItem before and after
		/// the field setup.
		/// </summary>
		private void SetCurrentRow(int index, bool doNotOptimize = false)
		{
			_inSetCurrentRow = true;

			var currRowFields = new List<FormFieldToSend>();

			// A dynamic label looks like "2/5". A static label uses the row's title and a
			// one-based index: title "Room" at index 1 of 4 gives "Room - 2/4".
			var labelNum = !IsStaticTable ? $"{index}/{NumOfRows}" : $"{_formFieldToSend.StaticTableRowsTitles[index]} - {index + 1}/{NumOfRows}";
			LabelToDisplay = labelNum;

			CurrentRowNum = index;
			// In a dynamic table the first row is index 1, because index 0 is the template.
			IsFirstRow = IsStaticTable ? CurrentRowNum == 0 : CurrentRowNum == 1;
			IsLastRow = CurrentRowNum == _formFieldToSend.TableRows.Count - 1;

			var anyFormFieldHasVisibleExpression = false;

			// This model's handler ignores messages raised while fields initialize, until _isInit
			// is cleared below.
			_isInit = true;
			if (doNotOptimize || IsLastRow)
			{
				MessagingCenter.Send(_formFieldToSend, Messages.Message_SelectedItem);
			}

			bool barcodeAlreadyExists = false;
			foreach (var currFormFieldToSend in _formFieldToSend.TableRows[index])
			{
				currFormFieldToSend.SelectedItem = null;
				if (_task != null)
				{
					// When a task is present, each label is passed through the task's
					// GetStringByToken before display.
					currFormFieldToSend.Label = _task.GetStringByToken(currFormFieldToSend.Label);
				}

				currFormFieldToSend.Init(_navigation, _formsService, _employeesService, _tasksService, null, OnBarCodeScanRequest, null, SetCurrentRowIsDirty, _formGuid, _task, entryType, _customerPoi, null, _bid, null, _formFieldToSend.TableRows[index]);
				if (currFormFieldToSend.Type == FormFieldType.SinglePicture || currFormFieldToSend.Type == FormFieldType.PictureWithAutomaticRecognition)
				{
					// Picture fields are given the table field's OutboxItem.
					currFormFieldToSend.OutboxItem = _formFieldToSend.OutboxItem;
				}

				currRowFields.Add(currFormFieldToSend);

				if (!anyFormFieldHasVisibleExpression && !string.IsNullOrEmpty(currFormFieldToSend.VisibleExpression))
				{
					anyFormFieldHasVisibleExpression = true;
				}

				// With an integrated scanner, scans go to the row's barcode field only when
				// exactly one exists. A second barcode field clears the target, so
				// OnScanResult(string) then writes nowhere.
				if (MyUtils.IsIntegratedBarcodeScanner && currFormFieldToSend.Type == FormFieldType.Barcode)
				{
					if (!barcodeAlreadyExists)
					{
						_barcodeFormFieldForIntegratedBarcodeScanner = currFormFieldToSend;
						barcodeAlreadyExists = true;
					}
					else
					{
						_barcodeFormFieldForIntegratedBarcodeScanner = null;
					}
				}
			}

			_isInit = false;
			if (doNotOptimize || IsLastRow)
			{
				MessagingCenter.Send(_formFieldToSend, Messages.Message_SelectedItem);
			}

			CurrentRowFields = currRowFields;

			// When Config.ServerProtocol is below 31, only the row limit counts. Otherwise Next is
			// allowed on any row but the last, and on the last row when the table still allows
			// additions to initial-value rows; the last row's CanAddRow narrows this further
			// below.
			CanNext = Config.ServerProtocol < 31 ? NumOfRows < NumOfMaxRows : !IsLastRow || _formFieldToSend.IsAllowAddRowsCreatedByInitialValue;
			CanPrev = !IsStaticTable ? CurrentRowNum > 1 : CurrentRowNum >= 1;
			// Adding needs room under NumOfMaxRows; from protocol 31 on it also needs
			// IsAddRowPermission.
			CanAdd = Config.ServerProtocol < 31 ? NumOfRows < NumOfMaxRows : IsAddRowPermission && NumOfRows < NumOfMaxRows;

			if (CanAdd)
			{
				DeleteImageColumnSpan = 1;
			}
			else
			{
				DeleteImageColumnSpan = 3;
			}

			if (_formFieldToSend.TableRows[CurrentRowNum]?[0] != null)
			{
				// Below protocol 31, or when the table has an initial value, the row's own
				// CanBeDeleted decides. Otherwise the table-wide setting for manually created rows
				// decides.
				CanDelete = Config.ServerProtocol < 31 || !string.IsNullOrEmpty(_formFieldToSend.InitialValueString) ? _formFieldToSend.TableRows[CurrentRowNum][0].CanBeDeleted : _formFieldToSend.IsAllowDeleteTableRowsCreatedManually;

				if (IsLastRow)
				{
					CanNext &= _formFieldToSend.TableRows[CurrentRowNum][0].CanAddRow;
				}
			}

			// Same colouring as in the message handler: the warning is evaluated last, so its
			// result wins when both expressions exist.
			currRowFields.ForEach(ffts =>
			{
				if (ffts.Type == FormFieldType.Number)
				{
					if (!string.IsNullOrEmpty(ffts.OKExpression) || !string.IsNullOrEmpty(ffts.WarningExpression))
					{
						if (!string.IsNullOrEmpty(ffts.OKExpression))
						{
							ffts.ValidationTextColor = ffts.CalcIsSatisfied(CurrentRowFields, _task, ffts.OKExpression) ? StyleKit.Colors.Green : StyleKit.Colors.Red;
						}
						if (!string.IsNullOrEmpty(ffts.WarningExpression))
						{
							ffts.ValidationTextColor = ffts.CalcIsSatisfied(CurrentRowFields, _task, ffts.WarningExpression) ? StyleKit.Colors.Red : StyleKit.Colors.Green;
						}
					}
				}
			});

			if (IsStaticTable)
			{
				// Static rows restore their saved filled flag, so IsDirty and the filled count
				// match the row shown.
				SetCurrentRowIsDirty(_formFieldToSend.StaticTableRowsFilled[CurrentRowNum]);
			}

			// Refresh with scroll to top: rebuilds the visible list and, when there is something
			// to show, sends Message_TableRowChanged.
			RefreshFormFieldsToDisplay(true);

			_inSetCurrentRow = false;
		}

		/// <summary>
		/// Target for the integrated scanner's results, chosen for each row in SetCurrentRow; null
		/// when the row has no single barcode field.
		/// </summary>
		private FormFieldToSend _barcodeFormFieldForIntegratedBarcodeScanner = null;

		/// <summary>
		/// Camera scanning path; with an integrated scanner it does nothing, because results then
		/// arrive through OnScanResult(string). Otherwise it marks a static row dirty, remembers
		/// the target field, re-arms the one-result guard, and on the main thread opens a ZXing
		/// scanner page with a cancel button.
		/// </summary>
		public void OnBarCodeScanRequest(FormFieldToSend formFieldToSend)
		{
			if (MyUtils.IsIntegratedBarcodeScanner)
			{
				return;
			}

			SetCurrentRowIsDirty(true);

			_currFormFieldToSend = formFieldToSend;
			_isOnScanResult = false;

			Device.BeginInvokeOnMainThread(async () =>
			{
				var bottomBar = new StackLayout
				{
					Padding = new Thickness(10),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand
				};

				var cancelButton = new Button { Text = Strings.Cancel, VerticalOptions = LayoutOptions.End };
				// The flag keeps a double tap from popping two modal pages.
				cancelButton.Clicked += async (a, b) =>
				{
					if (_isOnBarcodeCancelClick)
					{
						return;
					}
					_isOnBarcodeCancelClick = true;
					await MyUtils.NavigationPopModalAsync(_navigation);
					_isOnBarcodeCancelClick = false;
				};

				var bottomLine = new BoxView { HeightRequest = 1, BackgroundColor = Color.Red, VerticalOptions = LayoutOptions.CenterAndExpand };
				bottomBar.Children.Add(bottomLine);
				bottomBar.Children.Add(cancelButton);

				var scanPage = new ZXingScannerPage(null, bottomBar);

				// OnScanResult takes the first result and closes the scanner page.
				scanPage.OnScanResult += OnScanResult;

				await _navigation.PushModalAsyncSingle(scanPage);
			});
		}

		private bool _isOnBarcodeCancelClick;
		private bool _isOnScanResult;

		/// <summary>
		/// Only the first result per scan page is used. A null result keeps the field's current
		/// value. The value is written and the page popped on the main thread.
		/// </summary>
		public void OnScanResult(ZXing.Result result)
		{
			if (_isOnScanResult)
			{
				return;
			}
			_isOnScanResult = true;

			Device.BeginInvokeOnMainThread(async () =>
			{
				_currFormFieldToSend.Value = result != null ? result.Text : _currFormFieldToSend.Value;

				await MyUtils.NavigationPopModalAsync(_navigation);
			});
		}

		/// <summary>
		/// Returns the live row lists, not a copy.
		/// </summary>
		public List<List<FormFieldToSend>> GetTableRows()
		{
			return _formFieldToSend.TableRows;
		}

		/// <summary>
		/// Checks each field of the current row against the visible fields; unfilled static rows
		/// are not validated. The loop stops at the first failing field and its error is shown in
		/// an alert. A null error after the loop means the row passes.
		/// </summary>
		public bool IsValidTableRow()
		{
			if (CurrentRowFields == null)
			{
				// this case can't happen. currRowFields must have values.
				return true;
			}

			if (IsStaticTable && !_formFieldToSend.StaticTableRowsFilled[CurrentRowNum])
			{
				return true;
			}

			string error = null;
			foreach (var currFormFieldToSend in CurrentRowFields)
			{
				if (!currFormFieldToSend.IsValidFormField(out error, _task, CurrentRowVisibleFields, -1, true, IsStaticTable))
				{
					break;
				}
			}

			if (error == null)
			{
				return true;
			}

			MyUtils.Alert(error, Strings.Attention, Strings.OK);

			return false;
		}

		/// <summary>
		/// Validates the table field itself against its related form fields; only Table-type fields
		/// are checked, and an error is shown in an alert.
		/// </summary>
		public bool IsValidTableRowsMinMax()
		{
			if (CurrentRowFields == null)
			{
				// this case can't happen. currRowFields must have values.
				return true;
			}

			if (IsStaticTable && !_formFieldToSend.StaticTableRowsFilled[CurrentRowNum])
			{
				return true;
			}

			string error = null;
			if (_formFieldToSend.Type == FormFieldType.Table)
			{
				_formFieldToSend.IsValidFormField(out error, _task, _formFieldToSend.RelatedFormFields, -1, true, IsStaticTable);
			}

			if (error == null)
			{
				return true;
			}

			MyUtils.Alert(error, Strings.Attention, Strings.OK);

			return false;
		}

		/// <summary>
		/// Static tables only: records the flag on the table field for the current row and rewrites
		/// the summary, so 2 filled rows of 5 give "2/5" followed by the rows-filled text. Dynamic
		/// tables ignore the call, including when it comes through the callback passed to each
		/// field's Init.
		/// </summary>
		public void SetCurrentRowIsDirty(bool isDirty)
		{
			if (!IsStaticTable)
			{
				return;
			}

			IsDirty = isDirty;
			_formFieldToSend.SetCurrentRowIsDirty(CurrentRowNum, isDirty);
			_formFieldToSend.NumOfStaticRowsFilledString = $"{_formFieldToSend.GetNumOfStaticRowsFilled()}/{NumOfRows} {Strings.RowsFilled}";
		}

		/// <summary>
		/// Expressions see the row's fields plus the table's related fields, so they can refer to
		/// either. Computed labels are evaluated first, then visibility. Hidden fields skip the
		/// read-only and required checks and are left out of CurrentRowVisibleFields.
		/// </summary>
		private void RefreshFormFieldsToDisplay(bool scrollToTop)
		{
			var formFieldToSendRestulList = new List<FormFieldToSend>();

			var relatedCurrentFormFields = CurrentRowFields.Concat(_formFieldToSend.RelatedFormFields).ToList();

			foreach (var currFormFieldToSend in CurrentRowFields)
			{
				if (currFormFieldToSend.Type == FormFieldType.Label)
				{
					// A label containing braces is a formula; its result goes into ValueBehind,
					// leaving Label intact for the next evaluation.
					if (currFormFieldToSend.Label.Contains('{') && currFormFieldToSend.Label.Contains('}'))
					{
						currFormFieldToSend.ValueBehind = currFormFieldToSend.CalcFormula(currFormFieldToSend.Label, relatedCurrentFormFields, _task, null);
					}
				}
			}

			foreach (var currFormFieldToSend in CurrentRowFields)
			{
				currFormFieldToSend.IsVisible = string.IsNullOrEmpty(currFormFieldToSend.VisibleExpression) ||
				                                (!string.IsNullOrEmpty(currFormFieldToSend.VisibleExpression) &&
				                                 currFormFieldToSend.CalcIsSatisfied(relatedCurrentFormFields, _task,
					                                 currFormFieldToSend.VisibleExpression));

				if (!currFormFieldToSend.IsVisible)
				{
					continue;
				}

				// A field is read-only when its flag is set and it has no expression, or when its
				// expression holds; an expression that is false overrides the flag. Required
				// follows the same rule.
				currFormFieldToSend.IsReadOnlyByExpression = currFormFieldToSend.CheckFlags(FormFieldFlags.ReadOnly) && string.IsNullOrEmpty(currFormFieldToSend.ReadOnlyExpression) ||
				                                             (!string.IsNullOrEmpty(currFormFieldToSend.ReadOnlyExpression) &&
				                                              currFormFieldToSend.CalcIsSatisfied(relatedCurrentFormFields, _task,
					                                              currFormFieldToSend.ReadOnlyExpression));

				currFormFieldToSend.IsRequiredByExpression = currFormFieldToSend.CheckFlags(FormFieldFlags.Required) && string.IsNullOrEmpty(currFormFieldToSend.RequiredExpression) ||
				                                             (!string.IsNullOrEmpty(currFormFieldToSend.RequiredExpression) &&
				                                              currFormFieldToSend.CalcIsSatisfied(relatedCurrentFormFields,
					                                              _task, currFormFieldToSend.RequiredExpression));
				formFieldToSendRestulList.Add(currFormFieldToSend);
			}

			// Visible fields that came out not required are checked once more, after every visible
			// field has been processed.
			foreach (var currFormFieldToSend in formFieldToSendRestulList)
			{
				if (!currFormFieldToSend.IsRequiredByExpression)
				{
					currFormFieldToSend.IsRequiredByExpression = currFormFieldToSend.CheckFlags(FormFieldFlags.Required) && string.IsNullOrEmpty(currFormFieldToSend.RequiredExpression) ||
				                                             (!string.IsNullOrEmpty(currFormFieldToSend.RequiredExpression) &&
				                                              currFormFieldToSend.CalcIsSatisfied(relatedCurrentFormFields,
					                                              _task, currFormFieldToSend.RequiredExpression));
				}
			}

			CurrentRowVisibleFields = formFieldToSendRestulList;

			if (scrollToTop && CurrentRowVisibleFields.Any())
			{
				MessagingCenter.Send(this, Messages.Message_TableRowChanged);
			}
		}

		/// <summary>
		/// Makes unsubscribing idempotent; OK, an emptied table and OnPopped may each call it.
		/// </summary>
		private bool alreadyUnregisteredMessages;
		public void UnRegisterMessagingCenter()
		{
			if (!alreadyUnregisteredMessages)
			{
				alreadyUnregisteredMessages = true;
				MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_SelectedItem);
				MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_RefreshFormFieldsToDisplay);
			}
		}

		/// <summary>
		/// Logs the final row count on leaving and drops the subscriptions, so this instance stops
		/// handling field messages.
		/// </summary>
		public override void OnPopped()
		{
			base.OnPopped();
			Logger.GetLogger().Debug("Back from TablePage '({FormFieldToSendID})/{FormFieldToSendGuid}' with '{NumOfRows}' {StringsRowsFilled}", _formFieldToSend.ID, _formFieldToSend.Guid, NumOfRows, Strings.RowsFilled);
			UnRegisterMessagingCenter();
		}

		/// <summary>
		/// Integrated scanner entry point: writes the scanned text, or an empty string for null,
		/// into the row's single barcode field; nothing happens when there is none.
		/// </summary>
		public void OnScanResult(string result)
		{
			if (_barcodeFormFieldForIntegratedBarcodeScanner != null)
			{
				_barcodeFormFieldForIntegratedBarcodeScanner.Value = result ?? "";
			}
		}
	}
}
