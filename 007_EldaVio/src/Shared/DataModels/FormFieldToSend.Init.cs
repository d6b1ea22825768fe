using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autofac;
using EldaVio.Globals;
using EldaVio.PageModels;
using EldaVio.Pages;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Xamarin.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.DataModels
{
  public partial class FormFieldToSend
  {
    private INavigation _navigation;
    private IEmployeesService _employeesService;
    private Func<FormFieldToSend, object, System.Threading.Tasks.Task> _onFieldCommand;
    private Action<FormFieldToSend> _onBarCodeScanRequest;
    private Task _task;
    private EntryType _entryType;

    /// <summary>
    /// Prepares the field for the page that shows it: its first value, the items of its choice
    /// lists, and what its buttons do. Pickers open from here; the actions that need the form's
    /// page (camera, location, video, web services, tables, pictures) go to onFieldCommand, and a
    /// barcode to onBarCodeScanRequest when there is no such page.
    /// </summary>
    public void Init(INavigation navigation,
      IFormsService formsService = null,
      IEmployeesService employeesService = null,
      ITasksService tasksService = null,
      Func<FormFieldToSend, object, System.Threading.Tasks.Task> onFieldCommand = null,
      Action<FormFieldToSend> onBarCodeScanRequest = null,
      Action<FormFieldToSend> onValueChanged = null,
      Action<bool> setCurrentRowIsDirty = null,
      Guid formGuid = default(Guid),
      Task task = null,
      EntryType entryType = EntryType.None,
      Poi customerPoi = null,
      OutboxItem outboxItem = null,
      Bid bid = null,
      List<Tuple<Guid, string, bool, string>> employees = null,
      List<FormFieldToSend> rowFields = null,
      bool fromSetSideMenuItems = false,
      string postParameter = null,
      string barcode = null,
      Dictionary<string, string> tokens = null,
      Action onChanged = null) {
      _navigation = navigation;
      _employeesService = employeesService;
      _onFieldCommand = onFieldCommand;
      _onBarCodeScanRequest = onBarCodeScanRequest;
      _setCurrentRowIsDirtyAction = setCurrentRowIsDirty;
      _task = task;
      _entryType = entryType;
      OutboxItem = outboxItem ?? OutboxItem;

      CurrentFormGuid = formGuid.ToString();
      CurrentTaskGuid = task?.Guid.ToString();
      CurrentFormFieldToSendGuid = Guid.ToString();
      CurrentFormFieldToSendID = ID;
      CurrentPostParameter = postParameter ?? CurrentPostParameter ?? PostParameter;
      if (rowFields != null && Type != FormFieldType.Table && Type != FormFieldType.StaticTable) {
        RelatedFormFields = rowFields;
      }

      // Only the first Init of a field sets its starting value, so a reopened row keeps its own.
      if (!fromSetSideMenuItems && string.IsNullOrEmpty(Value)) {
        SetInitialValue(task, customerPoi, barcode, tokens, rowFields);
      }

      if (Type == FormFieldType.ComboBox || Type == FormFieldType.RadioButtons) {
        ComboboxItems = BuildComboboxItems(onValueChanged);
        // The stored choice shows as chosen.
        SetSelectedItemValue(ComboboxItems.FirstOrDefault(item => item.Title == Value));
      }

      SetCommands(onValueChanged, onChanged);
    }

    /// <summary>
    /// The value the field starts with: a token of the entry, the scanned barcode, the task's or
    /// customer's value the field names, its set initial value, or the first choice it points to.
    /// </summary>
    private void SetInitialValue(Task task, Poi customerPoi, string barcode, Dictionary<string, string> tokens, List<FormFieldToSend> rowFields) {
      if (tokens != null && !string.IsNullOrEmpty(ID) && tokens.ContainsKey(ID)) {
        Value = GetStringByTokenId(ID, tokens);
        return;
      }

      if (Type == FormFieldType.Barcode && !string.IsNullOrEmpty(barcode)) {
        Value = barcode;
        return;
      }

      switch (Type) {
        case FormFieldType.TextBox:
        case FormFieldType.Number:
          // A value bound to a linked selection box is filled when a row is chosen there.
          if (IsFieldBoundedToLinkedSelectionBoxes(this, rowFields)) {
            return;
          }
          if (!string.IsNullOrEmpty(InitialValueString)) {
            // "[Token]" takes the task's value of that token, then the customer's.
            if (InitialValueString.StartsWith("[") && InitialValueString.EndsWith("]")) {
              var token = InitialValueString.Trim('[', ']');
              Value = task?.GetStringByToken(token) ?? customerPoi?.GetStringByToken(token) ?? "";
            } else if (!InitialValueString.Contains("{")) {
              Value = InitialValueString;
            }
          } else if (Type == FormFieldType.Number && InitialValueNumber != null) {
            Value = InitialValueNumber.ToString();
          }
          break;
        case FormFieldType.DateTime:
          if (InitialValueDate != null) {
            UpdateDateTimeFromData(InitialValueDate.Value.Date, InitialValueDate.Value.TimeOfDay);
            Value = InitialValueDate.Value.ToString("ddMMyyyyHHmm", System.Globalization.CultureInfo.InvariantCulture);
          } else {
            // An untouched date stays empty; its pickers show a day and time just before now.
            SetFieldTimeDate(this, DateTime.Now, true);
          }
          break;
        case FormFieldType.ComboBox:
        case FormFieldType.RadioButtons:
          // The initial number picks the choice at that position, counted from 1.
          if (InitialValueNumber != null && ItemsParsed != null && InitialValueNumber > 0 && InitialValueNumber <= ItemsParsed.Length) {
            var index = (int)InitialValueNumber - 1;
            Value = ItemsParsed[index];
            ValueBehind = ValuesParsed != null && index < ValuesParsed.Length ? ValuesParsed[index] : ItemsParsed[index];
          } else {
            Value = Strings.SelectValue;
            ValueBehind = string.IsNullOrEmpty(InitialValueString) ? Strings.SelectValue : InitialValueString;
          }
          break;
        case FormFieldType.CheckBox:
          Value = InitialValueNumber == 1 ? "1" : "0";
          break;
        case FormFieldType.Label:
        case FormFieldType.Header:
          // The text shown; a formula label gets its result once the form is evaluated.
          ValueBehind = Label;
          break;
        case FormFieldType.SequentialNumber:
          // A number is given by the server when the button is pressed.
          Value = Strings.NewSequentialNumber;
          break;
      }
    }

    /// <summary>
    /// Choosing an item sets the field's text (Value) and its value line, or its text when there
    /// is none (ValueBehind).
    /// </summary>
    private ObservableCollection<MyMenuItem> BuildComboboxItems(Action<FormFieldToSend> onValueChanged) {
      var items = new ObservableCollection<MyMenuItem>();
      if (ItemsParsed == null) {
        return items;
      }

      for (var i = 0; i < ItemsParsed.Length; i++) {
        var text = ItemsParsed[i];
        var value = ValuesParsed != null && i < ValuesParsed.Length ? ValuesParsed[i] : text;
        items.Add(new MyMenuItem(text, null, () => {
          Value = text;
          ValueBehind = value;
          onValueChanged?.Invoke(this);
          MessagingCenter.Send(this, Messages.Message_SelectedItem);
        }));
      }
      return items;
    }

    private void SetCommands(Action<FormFieldToSend> onValueChanged, Action onChanged) {
      var field = this;
      switch (Type) {
        case FormFieldType.TextBox:
        case FormFieldType.Number:
          // Typing marks the row changed; the value is taken when typing is done or the entry
          // loses focus.
          Command1 = new Command(() => {
            IsTextChanged = true;
            _setCurrentRowIsDirtyAction?.Invoke(true);
          });
          Command2 = new Command(() => ValueChanged(onValueChanged));
          UnfocusedCommand = new Command(() => {
            if (!IsTextChanged) {
              return;
            }
            IsTextChanged = false;
            ValueChanged(onValueChanged);
          });
          break;
        case FormFieldType.ComboBox:
          Command1 = new Command(async () => await OpenComboBoxPicker());
          Command2 = new Command(() => {
            Value = Strings.SelectValue;
            ValueBehind = Strings.SelectValue;
            ValueChanged(onValueChanged);
          });
          break;
        case FormFieldType.RadioButtons:
          Command1 = new Command(() => ValueChanged(onValueChanged));
          break;
        case FormFieldType.LinkedSelectionBoxes:
          Command1 = new Command(async () => {
            if (CheckFlags(FormFieldFlags.MultiSelection)) {
              await _navigation.PushModalAsyncSingle(DataTableMultiSelectionPage());
            } else {
              await _navigation.PushModalAsyncSingle(new FormDataTablePage(ref field));
            }
          });
          break;
        case FormFieldType.Barcode:
          Command1 = new Command(async () => {
            if (_onFieldCommand != null) {
              await _onFieldCommand(this, null);
            } else {
              _onBarCodeScanRequest?.Invoke(this);
            }
          });
          // Typed codes count once typing stops.
          Command2 = new Command(() => ValueChanged(onValueChanged));
          break;
        case FormFieldType.Label:
        case FormFieldType.Header:
          // The calculator button recalculates the formula.
          Command1 = new Command(() => ValueChanged(onValueChanged));
          break;
        case FormFieldType.Table:
          Command1 = new Command(async () => await FieldCommand(null));
          Command2 = new Command(() => {
            ShowTableRowsLeftMenu = !ShowTableRowsLeftMenu;
          });
          Command3 = new Command(async () => {
            if (!await MyUtils.ConfirmAsync(Strings.AreYouSureYouWantToDeleteThisRecord, Strings.Attention, Strings.Yes, Strings.No)) {
              return;
            }
            DeleteTableRows(this);
            ValueChanged(onValueChanged);
          });
          break;
        case FormFieldType.ExternalInterfaces:
        case FormFieldType.Button:
          Command1 = new Command(async () => {
            IsButtonEnabled = false;
            await FieldCommand(null);
            IsButtonEnabled = true;
          });
          break;
        default:
          // Pictures, files, video, signature, location, web services, sequential numbers and
          // static tables are handled by the form's page.
          Command1 = new Command<object>(async parameter => await FieldCommand(parameter));
          Command2 = new Command<object>(async parameter => await FieldCommand(parameter));
          break;
      }
      PropertyChangedCommand = new Command(() => onChanged?.Invoke());
    }

    /// <summary>
    /// The rows of a multi-selection box: the data table page it opens writes the row chosen over
    /// the field, so the rows listed when it opened are kept and the new one is added to them, a
    /// text per line and a key per comma as the page reads them; a cancelled choice adds nothing.
    /// </summary>
    private DataTableMultiSelectionPageX1 DataTableMultiSelectionPage() {
      var field = this;
      var page = new DataTableMultiSelectionPageX1(ref field);
      string texts = null, keys = null;
      page.Disappearing += (sender, e) => {
        texts = FormDataTableText;
        keys = Value;
      };
      page.Appearing += (sender, e) => {
        if (keys == null || Value == keys) {
          return;
        }
        FormDataTableText = Value == null ? texts : texts + "\n" + FormDataTableText;
        Value = Value == null ? keys : keys + "," + Value;
        ((DataTableMultiSelectionPageModelX1)page.BindingContext).ParseDataTableItems();
      };
      return page;
    }

    private async System.Threading.Tasks.Task FieldCommand(object parameter) {
      if (_onFieldCommand != null) {
        await _onFieldCommand(this, parameter);
      }
    }

    private void ValueChanged(Action<FormFieldToSend> onValueChanged) {
      _setCurrentRowIsDirtyAction?.Invoke(true);
      onValueChanged?.Invoke(this);
      MessagingCenter.Send(this, Messages.Message_SelectedItem);
    }

    /// <summary>
    /// The list a choice is made from, by the kind of the field: customers, employees, tasks,
    /// task types, the task's items, catalog items, or the field's own items searched or
    /// multi-selected.
    /// </summary>
    private async System.Threading.Tasks.Task OpenComboBoxPicker() {
      var field = this;
      switch (SubTypeAsEnum) {
        case FormFieldSubType.ComboboxSubType_Customer:
          // The form's page takes the customer chosen.
          MessagingCenter.Send(this, Messages.Message_SelectedItem);
          await _navigation.PushModalAsyncSingle(new PoiSearchPageX1(false, PoiType.Customer));
          break;
        case FormFieldSubType.ComboboxSubType_Employee:
          var employees = await (_employeesService ?? IOCContainer.Container.Resolve<IEmployeesService>()).GetEmployeesAsync();
          if (employees == null) {
            MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
            return;
          }
          await _navigation.PushModalAsyncSingle(new EmployeesPage(employees, ref field));
          break;
        case FormFieldSubType.ComboboxSubType_Task:
          await _navigation.PushModalAsyncSingle(new TaskNamesPage(ref field));
          break;
        case FormFieldSubType.ComboboxSubType_TaskType:
          await _navigation.PushModalAsyncSingle(new TaskTypesPageX1(ref field));
          break;
        case FormFieldSubType.ComboboxSubType_TaskItem:
          await _navigation.PushModalAsyncSingle(new TaskItemsPage(ref field, _task, _entryType));
          break;
        case FormFieldSubType.ComboboxSubType_CatalogItem:
          await _navigation.PushModalAsyncSingle(new CatalogCategoriesAndItemsPageX1(ref field, LimitToCatalogCategoryCode));
          break;
        default:
          if (CheckFlags(FormFieldFlags.MultiSelection)) {
            await _navigation.PushModalAsyncSingle(new ComboboxMultiSelectionPageX1(ref field));
          } else {
            await _navigation.PushModalAsyncSingle(new ComboboxAutoCompletePageX1(ref field));
          }
          break;
      }
    }
  }
}
