using Autofac;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Input;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Xamarin.Forms;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;

namespace EldaVio.Shared.DataModels
{
  public partial class FormFieldToSend : EldaVio.Shared.DataModels.DatabaseTables.Forms.FormField, INotifyPropertyChanged
  {
    /// <summary>
    /// Backing field for ValidationTextColor; it starts as Color.Default, so no colour is applied
    /// until a validation result sets one.
    /// </summary>
    private Color _VisITorsFoundColor = Color.Default;

    public event PropertyChangedEventHandler PropertyChanged;

    public Color ValidationTextColor {
      get => _VisITorsFoundColor;
      set {
        if (_VisITorsFoundColor == value) return;
        _VisITorsFoundColor = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// The sequential-number button starts enabled only when
    /// Config.MaxSequentialCounterValuesAllowedToCache is 0; with any other cache size it starts
    /// disabled until something sets it.
    /// </summary>
    private bool _enableCounterCalculation = (Config.MaxSequentialCounterValuesAllowedToCache == 0);

    public bool IsSequentialNumberButtonEnabled {
      get => _enableCounterCalculation;
      set {
        if (_enableCounterCalculation == value) return;
        _enableCounterCalculation = value;
        OnPropertyChanged();
      }
    }

    private string _Value;
    public string Value {
      get => _Value;
      set {
        // The static String.Equals compares ordinally and accepts nulls, so assigning the same
        // text, or null over null, raises no event.
        if (String.Equals(_Value, value)) return;
        _Value = value;
        OnPropertyChanged();
      }
    }

    private string _ValueBehind;

    public string ValueBehind {
      get => _ValueBehind;
      set {
        if (String.Equals(_ValueBehind, value)) return;
        _ValueBehind = value;
        // ValueBehindShortText is computed from ValueBehind and has no setter, so bindings learn
        // of its change only through this extra notification.
        OnPropertyChanged("ValueBehindShortText");
        OnPropertyChanged();
      }
    }
    public string ValueBehindShortText {
      get {
        // Multi-selection combo boxes keep their chosen codes comma-separated; for display each
        // code goes on its own line, e.g. "A,B,C" becomes "A\nB\nC". Other fields show ValueBehind
        // unchanged.
        if (CheckFlags(FormFieldFlags.MultiSelection)) return ValueBehind?.Replace(',', '\n');
        return ValueBehind;
      }
    }

    private byte[] _SignatureThumbnail;
    public byte[] SignatureThumbnail {
      get => _SignatureThumbnail;
      set {
        // object.Equals on arrays compares references, so assigning a new array with the same
        // contents still notifies, while changing an element of the current array in place does
        // not.
        if (Equals(_SignatureThumbnail, value)) return;
        _SignatureThumbnail = value;
        OnPropertyChanged();
      }
    }

    private string[] _ItemsParsed;
    public string[] ItemsParsed {
      get => _ItemsParsed;
      set {
        if (Equals(_ItemsParsed, value)) return;
        _ItemsParsed = value;
        OnPropertyChanged();
      }
    }

    private string[] _ValuesParsed;
    public string[] ValuesParsed {
      get => _ValuesParsed;
      set {
        if (Equals(_ValuesParsed, value)) return;
        _ValuesParsed = value;
        OnPropertyChanged();
      }
    }

    
    private string[] _StaticTableRowsTitles;
    public string[] StaticTableRowsTitles {
      get => _StaticTableRowsTitles;
      set {
        if (Equals(_StaticTableRowsTitles, value)) return;
        _StaticTableRowsTitles = value;
        OnPropertyChanged();
      }
    }

    private bool[] _StaticTableRowsFilled;
    public bool[] StaticTableRowsFilled {
      get => _StaticTableRowsFilled;
      set {
        if (Equals(_StaticTableRowsFilled, value)) return;
        _StaticTableRowsFilled = value;
        OnPropertyChanged();
      }
    }

    private string _NumOfFilesString;

    public string NumOfFilesString
    {
      get => _NumOfFilesString;
      set
      {
        if (String.Equals(_NumOfFilesString, value)) return;
        _NumOfFilesString = value;
        OnPropertyChanged();
      }
    }

    private string _NumOfRowsString;

    public string NumOfRowsString
    {
      get => _NumOfRowsString;
      set
      {
        if (String.Equals(_NumOfRowsString, value)) return;
        _NumOfRowsString = value;
        // The delete button's visibility depends on the row-count text, so a change here must also
        // refresh IsShowTableDeleteButton.
        OnPropertyChanged(nameof(IsShowTableDeleteButton));
        OnPropertyChanged();
      }
    }

    public bool IsShowTableDeleteButton {
      get {
        // Only Table fields with at least one filled row can show the button; the test compares
        // against the exact text that the constructor and DeleteTableRows write for zero rows.
        if (Type == FormFieldType.Table && NumOfRowsString != "0 " + Strings.RowsFilled) {
          // When both delete permissions are true the row scan is skipped and the button shows;
          // otherwise every data row from index 1 is checked, and one row that may not be deleted
          // hides the button.
          if (IsAllowDeleteRowsCreatedByInitialValue == false || IsAllowDeleteTableRowsCreatedManually == false) {
            for (var i = 1; i < TableRows.Count; i++) {
              if (TableRows[i] != null && TableRows[i][0] != null) {
                // The conditional operator binds more loosely than &&, so this reads (protocol >=
                // 31 and no InitialValueString) ? manual-delete flag is false : first cell's
                // CanBeDeleted is false. Example: protocol 31 with an empty initial value and
                // manual deletion disallowed makes the first non-null row hide the button
                // regardless of its cells.
                if (Config.ServerProtocol >= 31 && string.IsNullOrEmpty(InitialValueString) ? IsAllowDeleteTableRowsCreatedManually == false : TableRows[i][0].CanBeDeleted == false) {
                  // if there is at least one unallowed to delete row return false
                  return false;
                }
              }
            }
          }
          // if all the rows that have CanBeDeleted property at true or if IsAllowDeleteRowsCreatedByInitialValue is at true - return true
          return true;
        }
        // Any field that is not a Table, or a table whose row text still says zero rows, never
        // shows the delete button.
        return false;
      }
    }

    public string NumOfItemsString {
      // The text is built from BarcodeItems each time it is read, e.g. 3 items give "3 " followed
      // by Strings.ItemsScanned, and a null list counts as 0. The setter stores nothing; it only
      // raises a notification when the given text differs from the current computed text.
      get => (BarcodeItems?.Count ?? 0) + " " + Strings.ItemsScanned;
      set {
        if (String.Equals(NumOfItemsString, value)) return;
        OnPropertyChanged();
      }
    }

    private bool _isIos;
    public bool IsIos {
      get => _isIos;
      set {
        if (_isIos == value) return;
        _isIos = value;
        OnPropertyChanged();
      }
    }

    private string _NumOfStaticRowsFilledString;

    public string NumOfStaticRowsFilledString
    {
      get => _NumOfStaticRowsFilledString;
      set
      {
        if (String.Equals(_NumOfStaticRowsFilledString, value)) return;
        _NumOfStaticRowsFilledString = value;
        OnPropertyChanged();
      }
    }

    private string _SignatureText;

    public string SignatureText
    {
      get => _SignatureText;
      set
      {
        if (String.Equals(_SignatureText, value)) return;
        _SignatureText = value;
        OnPropertyChanged();
      }
    }

    private string _FormDataTableText;

    public string FormDataTableText
    {
      get => _FormDataTableText;
      set
      {
        if (String.Equals(_FormDataTableText, value)) return;
        _FormDataTableText = value;
        OnPropertyChanged();
      }
    }

    private string _FormDataTableTextSelectionBoxes;

    public string FormDataTableTextSelectionBoxes
    {
      get => _FormDataTableTextSelectionBoxes;
      set
      {
        if (String.Equals(_FormDataTableTextSelectionBoxes, value)) return;
        _FormDataTableTextSelectionBoxes = value;
        OnPropertyChanged();
      }
    }

    private List<List<FormFieldToSend>> _TableRows;

    public List<List<FormFieldToSend>> TableRows
    {
      get => _TableRows;
      set
      {
        if (Equals(_TableRows, value)) return;
        _TableRows = value;
        OnPropertyChanged(nameof(IsShowTableDeleteButton));
        OnPropertyChanged();
      }
    }

    private bool _IsReadOnlyByExpression;
    public bool IsReadOnlyByExpression
    {
      get => _IsReadOnlyByExpression;
      set
      {
        if (_IsReadOnlyByExpression == value) return;
        _IsReadOnlyByExpression = value;
        OnPropertyChanged();
      }
    }

    private bool _IsRequiredByExpression;
    public bool IsRequiredByExpression
    {
      get => _IsRequiredByExpression;
      set
      {
        if (_IsRequiredByExpression == value) return;
        _IsRequiredByExpression = value;
        OnPropertyChanged();
      }
    }

    private bool _IsMultiLine;
    public bool IsMultiLine
    {
      get => _IsMultiLine;
      set
      {
        if (_IsMultiLine == value) return;
        _IsMultiLine = value;
        OnPropertyChanged();
      }
    }

    private Keyboard _KeyboardType;
    public Keyboard KeyboardType
    {
      get => _KeyboardType;
      set
      {
        if (Equals(_KeyboardType, value)) return;
        _KeyboardType = value;
        OnPropertyChanged();
      }
    }

    private ObservableCollection<MyMenuItem> _comboboxItems;
    public ObservableCollection<MyMenuItem> ComboboxItems
    {
      get => _comboboxItems;
      set
      {
        if (Equals(_comboboxItems, value)) return;
        _comboboxItems = value;
        OnPropertyChanged();
      }
    }

    private List<FormFieldToSend> _RelatedFormFields;
    public List<FormFieldToSend> RelatedFormFields
    {
      get => _RelatedFormFields;
      set
      {
        if (Equals(_RelatedFormFields, value)) return;
        _RelatedFormFields = value;
        OnPropertyChanged();
      }
    }

    private List<FormFieldToSend> _SummaryTableColumns;
    public List<FormFieldToSend> SummaryTableColumns
    {
      get => _SummaryTableColumns;
      set
      {
        if (Equals(_SummaryTableColumns, value)) return;
        _SummaryTableColumns = value;
        OnPropertyChanged();
      }
    }

    private List<FormFieldToSend> _FormFieldsToSendTable;
    public List<FormFieldToSend> FormFieldsToSendTable
    {
      get => _FormFieldsToSendTable;
      set
      {
        if (Equals(_FormFieldsToSendTable, value)) return;
        _FormFieldsToSendTable = value;
        OnPropertyChanged();
      }
    }

    private List<string> _yearsItems;
    public List<string> YearsItems
    {
      get => _yearsItems;
      set
      {
        if (Equals(_yearsItems, value)) return;
        _yearsItems = value;
        OnPropertyChanged();
      }
    }

    private List<string> _monthsItems;
    public List<string> MonthsItems
    {
      get => _monthsItems;
      set
      {
        if (Equals(_monthsItems, value)) return;
        _monthsItems = value;
        OnPropertyChanged();
      }
    }

    //credit card details

    private bool _isCreditCardWithID;
    public bool IsCreditCardWithID {
      get => _isCreditCardWithID;
      set {
        if (_isCreditCardWithID == value) return;
        _isCreditCardWithID = value;
        OnPropertyChanged();
      }
    }
    private string _creditCardHolderIDNumber;
    public string CreditCardHolderIDNumber {
      get => _creditCardHolderIDNumber;
      set {
        if (String.Equals(_creditCardHolderIDNumber, value)) return;
        _creditCardHolderIDNumber = value;
        OnPropertyChanged(); }
    }

    private string _creditCardNumber;
    public string CreditCardNumber {
      get => _creditCardNumber;
      set {
        if (String.Equals(_creditCardNumber, value)) return;
        _creditCardNumber = value;
        OnPropertyChanged(); }
    }

    private string _creditCardCVV;
    public string CreditCardCVV {
      get => _creditCardCVV;
      set {
        if (String.Equals(_creditCardCVV, value)) return;
        _creditCardCVV = value;
        OnPropertyChanged(); }
    }


    ////////// TABLE LEFT MENU //////////
    private bool _showTableRowsLeftMenu;

    public bool ShowTableRowsLeftMenu
    {
      get => _showTableRowsLeftMenu;
      set
      {
        if (_showTableRowsLeftMenu == value) return;
        _showTableRowsLeftMenu = value;
        OnPropertyChanged();
      }
    }


    /// <summary>
    /// Defaults to true, so cells created without AddTableRecordAndDisableDelete can be deleted.
    /// IsShowTableDeleteButton reads this flag on the first cell of each row.
    /// </summary>
    private bool _canBeDeleted = true;
    public bool CanBeDeleted {
      get => _canBeDeleted;
      set {
        if (_canBeDeleted == value) return;
        _canBeDeleted = value;
        // The notification goes out under this instance's own IsShowTableDeleteButton name; the
        // owning table field's button is recalculated only when that field raises its own
        // notification.
        OnPropertyChanged(nameof(IsShowTableDeleteButton));
        OnPropertyChanged("CanBeDeleted");
      }
    }

    /// <summary>
    /// Defaults to true; AddTableRecordAndDisableDelete clears it on every cell of a row it creates
    /// unless told otherwise.
    /// </summary>
    private bool _canAddRow = true;
    public bool CanAddRow {
      get => _canAddRow;
      set {
        if (_canAddRow == value) return;
        _canAddRow = value;
        OnPropertyChanged();
      }
    }

    //Summary Table other icons
    private string _summaryTableVersion;
    public string SummaryTableVersion {
      get => _summaryTableVersion;
      set {
        if (String.Equals(_summaryTableVersion, value)) return;
        try {
          _summaryTableVersion = value;
          OnPropertyChanged();
        } catch {
          // ignored
        }
      }
    }

    private bool _isButtonEnabled = true;
    public bool IsButtonEnabled {
      get => _isButtonEnabled;
      set {
        if (_isButtonEnabled == value) return;
        // After the flag changes, a Xamarin Command in Command1 is told to re-query CanExecute so
        // a bound button greys out or re-enables; any other ICommand type is skipped by the
        // as-cast.
        try {
          _isButtonEnabled = value;
          OnPropertyChanged();
          (Command1 as Command)?.ChangeCanExecute();
        } catch {
          // ignored
        }
      }
    }

    /// <summary>
    /// CallerMemberName fills in the calling property's name when no name is given, which is why
    /// most setters call this without an argument.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private TimeSpan _Time;
    /// <summary>
    /// Only the hour and minute of the new time are compared with _Date below; a change that
    /// differs only in seconds updates _Time and notifies, but leaves Value and the dirty flag
    /// alone.
    /// </summary>
    public TimeSpan Time {
      get => _Time;
      set {
        if (TimeSpan.Equals(_Time, value)) return;
        _Time = value;
        OnPropertyChanged();

        // Update Value and set the current row dirty only if time portion is different
        if (_Date.Hour != _Time.Hours || _Date.Minute != _Time.Minutes) {
          // The row-dirty callback is optional and only runs when one has been set on this
          // instance.
          _setCurrentRowIsDirtyAction?.Invoke(true);

          // Keeps the calendar day and replaces the clock time, e.g. _Date 05-03-2024 09:00 with
          // time 14:30 becomes 05-03-2024 14:30.
          _Date = _Date.Date + _Time;
          // For Time-subtype fields Value may hold only a time (4 chars), only a date (8 chars) or
          // both (12 chars). A 4-char or null value becomes "HHmm"; an 8-char date gets the time
          // appended, e.g. "05032024" plus 14:30 gives "050320241430"; anything else is rewritten
          // in full.
          if (SubTypeAsEnum == FormFieldSubType.DateTimeSubType_Time) {
            if (Value == null || Value.Length == 4)
              Value = _Date.ToString("HHmm");
            else if (Value.Length == 8)
              Value = $"{Value}{_Date:HHmm}";
            else
              Value = _Date.ToString("ddMMyyyyHHmm", CultureInfo.InvariantCulture);
          } else {
            // Date-only subtypes still store the full 12-character ddMMyyyyHHmm form, which is the
            // length the required checks in IsValidFormField look for.
            Value = _Date.ToString("ddMMyyyyHHmm", CultureInfo.InvariantCulture);
          }
        }
      }
    }

    private string _DateFormat;

    /// <summary>
    /// The getter returns the pattern "dd MMM yyyy". When the current culture is Hebrew it also
    /// sets the default culture of new threads to he-IL, so formatting done on those threads uses
    /// Hebrew month names.
    /// </summary>
    public string DateFormat
    {
      get
      {
        _DateFormat = "dd MMM yyyy";

        if (MyUtils.IsCurrentCultureHebrew())
          System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("he-IL");

        return _DateFormat;

      }

      set
      {
        if (string.Equals(_DateFormat , value)) return;
        _DateFormat = value;
        OnPropertyChanged();
      }
    }


    private DateTime _Date;
    /// <summary>
    /// The setter acts only when the calendar day changes; a new value on the same day with another
    /// time is ignored here and must go through Time.
    /// </summary>
    public DateTime Date {
      get => _Date;
      set {
        if (DateTime.Equals(_Date, value)) return;

        try {
          if (value.Date != _Date.Date) {
            // Time-subtype fields keep their chosen clock time by adding _Time to the new date;
            // other subtypes add nothing, so the time part of the incoming value is kept as it is.
            _Date = value + (SubTypeAsEnum == FormFieldSubType.DateTimeSubType_Time ? _Time : TimeSpan.Zero);
            OnPropertyChanged();

            // Mirror of the Time setter: a null or date-only Value becomes "ddMMyyyy", a 4-char
            // time gets the date in front (e.g. "1430" becomes "050320241430"), and any other
            // length is rewritten in full.
            if (SubTypeAsEnum == FormFieldSubType.DateTimeSubType_Time) {
              if (Value == null || Value.Length == 8) {
                if (SubTypeAsEnum == FormFieldSubType.DateTimeSubType_Time) {
                  Value = _Date.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
                }
              } else if (Value.Length == 4) {
                Value = $"{_Date:ddMMyyyy}{Value}";
              } else {
                Value = _Date.ToString("ddMMyyyyHHmm", CultureInfo.InvariantCulture);
              }
            } else {
              Value = _Date.ToString("ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            }

            // Only after Value is written is the row marked dirty and Message_SelectedItem
            // broadcast, so listeners read the new Value. Any exception in this block is swallowed
            // and leaves whatever fields were already updated.
            _setCurrentRowIsDirtyAction?.Invoke(true);
            MessagingCenter.Send<FormFieldToSend>(this, Messages.Message_SelectedItem);
          }
        } catch (Exception) {
        }
      }
    }

    /// <summary>
    /// Writes the backing fields directly when loading stored data: no notifications, no change to
    /// Value, no dirty flag and no message, unlike the Date and Time setters.
    /// </summary>
    public void UpdateDateTimeFromData(DateTime date, TimeSpan time) {
      _Date = date;
      _Time = time;
    }

    private bool _IsToggled;
    public bool IsToggled {
      get => _IsToggled;
      set {
        if (_IsToggled == value) return;
        _IsToggled = value;
        OnPropertyChanged();

        // Toggle state is stored as "1" or "0" in Value; the CheckBox required check in
        // IsValidFormField passes only on "1".
        Value = _IsToggled == true ? "1" : "0";
        _setCurrentRowIsDirtyAction?.Invoke(true);
        MessagingCenter.Send<FormFieldToSend>(this, Messages.Message_SelectedItem);
      }
    }

    private ICommand _Command1;
    public ICommand Command1 {
      get => _Command1;
      set {
        if (Equals(_Command1, value)) return;
        _Command1 = value;
        OnPropertyChanged();
      }
    }

    private ICommand _Command2;
    public ICommand Command2 {
      get => _Command2;
      set {
        if (Equals(_Command2, value)) return;
        _Command2 = value;
        OnPropertyChanged();
      }
    }

    private ICommand _Command3;
    public ICommand Command3 {
      get => _Command3;
      set {
        if (Equals(_Command3, value)) return;
        _Command3 = value;
        OnPropertyChanged();
      }
    }

    private ICommand _PropertyChangedCommand;
    public ICommand PropertyChangedCommand {
      get => _PropertyChangedCommand;
      set {
        if (Equals(_PropertyChangedCommand, value)) return;
        _PropertyChangedCommand = value;
        OnPropertyChanged();
      }
    }

    private ICommand _unfocusedCommand;
    public ICommand UnfocusedCommand {
      get => _unfocusedCommand;
      set {
        if (Equals(_unfocusedCommand, value)) return;
        _unfocusedCommand = value;
        OnPropertyChanged();
      }
    }

    private Color _backgroundColor;
    public Color BackgroundColor
    {
      get => _backgroundColor;
      set
      {
        if (_backgroundColor == value) return;
        _backgroundColor = value;
        OnPropertyChanged();
      }
    }

    private bool _isVisible;
    public bool IsVisible
    {
      get => _isVisible;
      set
      {
        if (_isVisible == value) return;
        _isVisible = value;
        OnPropertyChanged();
      }
    }

    private Action<bool> _setCurrentRowIsDirtyAction;

    private object _SelectedItem;
    /// <summary>
    /// A null assignment is ignored and the previous selection is kept. A non-null value must be a
    /// MyMenuItem, because its Action runs right after the assignment; any other type would fail on
    /// the null result of the as-cast.
    /// </summary>
    public object SelectedItem {
      get => _SelectedItem;
      set {
        if (Equals(_SelectedItem, value)) return;

        if (value != null) {
          _SelectedItem = value;
          OnPropertyChanged();

          // Call title's action
          (_SelectedItem as MyMenuItem).Action();
          _setCurrentRowIsDirtyAction?.Invoke(true);
        }
      }
    }

    /// <summary>
    /// Sets the selection without raising PropertyChanged, running the item's Action or marking the
    /// row dirty.
    /// </summary>
    private void SetSelectedItemValue(object value)
    {
      _SelectedItem = value;
    }

    private string _SelectedMonth;
    public string SelectedMonth
    {
      get => _SelectedMonth;
      set
      {
        if (String.Equals(_SelectedMonth, value)) return;

        // Null is ignored here and in the three selected month/year properties below, so a picker
        // that clears its selection keeps the previous month or year.
        if (value != null)
        {
          _SelectedMonth = value;
          OnPropertyChanged();
        }
      }
    }

    private string _SelectedMonthLabel;
    public string SelectedMonthLabel
    {
      get => _SelectedMonthLabel;
      set
      {
        if (String.Equals(_SelectedMonthLabel, value)) return;
        if (value != null)
        {
          _SelectedMonthLabel = value;
          OnPropertyChanged();
        }
      }
    }

    private string _SelectedYear;
    public string SelectedYear
    {
      get => _SelectedYear;
      set
      {
        if (String.Equals(_SelectedYear, value)) return;
        if (value != null)
        {
          _SelectedYear = value;
          OnPropertyChanged();
        }
      }
    }

    private string _SelectedYearLabel;
    public string SelectedYearLabel
    {
      get => _SelectedYearLabel;
      set
      {
        if (String.Equals(_SelectedYearLabel, value)) return;
        if (value != null)
        {
          _SelectedYearLabel = value;
          OnPropertyChanged();
        }
      }
    }

    private int _SelectedIndex;
    public int SelectedIndex {
      get => _SelectedIndex;
      set {
        if (_SelectedIndex == value) return;
        _SelectedIndex = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// The segmented control is shown only for text boxes with the e-mail subtype.
    /// </summary>
    public bool ShowSegmentedControl => SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email;

    private FlowDirection _flowDirection;
    public FlowDirection FlowDirection {
      get => _flowDirection;
      set {
        if (_flowDirection == value) return;
        _flowDirection = value;
        OnPropertyChanged();
      }
    }

    private string _longText;
    public string LongText {
      get => _longText;
      set {
        if (String.Equals(_longText, value)) return;
        _longText = value;
        // HasLongText is derived from LongText, so it is notified first for bindings that toggle
        // visibility on it.
        OnPropertyChanged(nameof(HasLongText));
        OnPropertyChanged();
      }
    }

    public bool HasLongText => !string.IsNullOrEmpty(LongText);

    private string _tableGuid;
    public string TableGuid {
      get => _tableGuid;
      set {
        if (String.Equals(_tableGuid, value)) return;
        _tableGuid = value;
        OnPropertyChanged();
      }
    }

    private int _currentRowNum;
    public int CurrentRowNum {
      get => _currentRowNum;
      set {
        if (_currentRowNum == value) return;
        _currentRowNum = value;
        OnPropertyChanged();
      }
    }

    private EldaVio.Shared.DataModels.DatabaseTables.OutboxItem _outboxItem;

    /// <summary>
    /// SQLite-net's Ignore attribute leaves this property out of the table mapping, so it lives
    /// only in memory; the same holds for every property marked [Ignore] below.
    /// </summary>
    [Ignore]
    public EldaVio.Shared.DataModels.DatabaseTables.OutboxItem OutboxItem {
      get => _outboxItem;
      set {
        if (Equals(_outboxItem, value)) return;
        _outboxItem = value;
        OnPropertyChanged();
      }
    }

    private List<string> _barcodeItems;
    [Ignore]
    public List<string> BarcodeItems {
      get => _barcodeItems;
      set {
        if (Equals(_barcodeItems, value)) return;
        _barcodeItems = value;
        // Call this property so that the lable for number of scanned barcodes displayed on the form will get the correct value
        OnPropertyChanged(nameof(NumOfItemsString));
        OnPropertyChanged();
      }
    }

    private Dictionary<string, string> _documentRecognitionItems;
    [Ignore]
    public Dictionary<string, string> DocumentRecognitionItems {
      get => _documentRecognitionItems;
      set {
        if (Equals(_documentRecognitionItems, value)) return;
        _documentRecognitionItems = value;
        OnPropertyChanged();
      }
    }

    private bool _isShowDocumentRecognition;
    [Ignore]
    public bool IsShowDocumentRecognition {
      get => _isShowDocumentRecognition;
      set {
        if (_isShowDocumentRecognition == value) return;
        _isShowDocumentRecognition = value;
        OnPropertyChanged();
      }
    }

    private string _DocumentRecognitionDisplay;

    public string DocumentRecognitionDisplay
    {
      get => _DocumentRecognitionDisplay;
      set
      {
        if (String.Equals(_DocumentRecognitionDisplay ,value)) return;
        _DocumentRecognitionDisplay = value;
        OnPropertyChanged();
      }
    }

    private bool _isShowBothCameraAndGalleryButtons;
    public bool IsShowBothCameraAndGalleryButtons {
      get => _isShowBothCameraAndGalleryButtons;
      set {
        if (_isShowBothCameraAndGalleryButtons == value) return;
        _isShowBothCameraAndGalleryButtons = value;
        OnPropertyChanged();
      }
    }

    private bool _isTextChanged;
    [Ignore]
    public bool IsTextChanged {
      get => _isTextChanged;
      set {
        if (_isTextChanged == value) return;
        _isTextChanged = value;
        OnPropertyChanged();
      }
    }

    private bool _isTextStopTyping;
    [Ignore]
    public bool IsTextStopTyping {
      get => _isTextStopTyping;
      set {
        if (_isTextStopTyping == value) return;
        _isTextStopTyping = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Decides whether a gallery button is offered next to the camera. The field's
    /// MaxMinutesAgePictureFromGallery takes precedence unless it is int.MaxValue, which sends the
    /// decision to the employee's AllowAddPictureFromGallery permission.
    /// </summary>
    public bool GetIsShowBothCameraAndGalleryButtons()
    {
      // According to form field setting get only from camera or allow also from gallery
      if (MaxMinutesAgePictureFromGallery != int.MaxValue)
      {
        // A limit of 0 minutes means no gallery picture can be recent enough, so only the camera
        // is offered.
        if (MaxMinutesAgePictureFromGallery == 0) return false;
        // If form field already has files - don't show gallery button
        if (Files?.Count > 0) return false;
      }
      // According to employee permission get only from camera or allow also from gallery
      else
      {
        // In both branches a field that already has files hides the gallery button; e.g. a limit
        // of 60 minutes with one picture attached returns false.
        if (!Config.CheckPermissions3(Permissions3.AllowAddPictureFromGallery)) return false;
        // If form field already has files - don't show gallery button
        if (Files?.Count > 0) return false;
      }
      // Reached when the field's age limit is neither 0 nor int.MaxValue, or when the permission
      // allows the gallery, and in both cases no files are attached.
      return true;
    }

    private bool _isBarcodeReferencedInVisibleExpression;
    [Ignore]
    public bool IsBarcodeReferencedInVisibleExpression {
      get => _isBarcodeReferencedInVisibleExpression;
      set {
        if (_isBarcodeReferencedInVisibleExpression == value) return;
        _isBarcodeReferencedInVisibleExpression = value;
        OnPropertyChanged();
      }
    }

    private string _currentTaskGuid;
    [Ignore]
    public string CurrentTaskGuid {
      get => _currentTaskGuid;
      set {
        if (String.Equals(_currentTaskGuid, value)) return;
        _currentTaskGuid = value;
        OnPropertyChanged();
      }
    }

    private string _currentFormGuid;
    [Ignore]
    public string CurrentFormGuid {
      get => _currentFormGuid;
      set {
        if (String.Equals(_currentFormGuid, value)) return;
        _currentFormGuid = value;
        OnPropertyChanged();
      }
    }

    private string _currentFormFieldToSendGuid;
    [Ignore]
    public string CurrentFormFieldToSendGuid {
      get => _currentFormFieldToSendGuid;
      set {
        if (String.Equals(_currentFormFieldToSendGuid, value)) return;
        _currentFormFieldToSendGuid = value;
        OnPropertyChanged();
      }
    }

    private string _currentFormFieldToSendID;
    [Ignore]
    public string CurrentFormFieldToSendID {
      get => _currentFormFieldToSendID;
      set {
        if (string.Equals(_currentFormFieldToSendID, value)) return;
        _currentFormFieldToSendID = value;
        OnPropertyChanged();
      }
    }

    private string _currentPostParameter;
    [Ignore]
    public string CurrentPostParameter{
      get => _currentPostParameter;
      set {
        if (string.Equals(_currentPostParameter, value)) return;
        _currentPostParameter = value;
        OnPropertyChanged();
      }
    }

    private bool _isAutoActivated;
    [Ignore]
    public bool IsAutoActivated {
      get => _isAutoActivated;
      set {
        if (_isAutoActivated == value) return;
        _isAutoActivated = value;
        OnPropertyChanged();
      }
    }

    private FormFieldToSend _tableToAutoPopulateByCatalogCategory;
    [Ignore]
    public FormFieldToSend TableToAutoPopulateByCatalogCategory {
      get => _tableToAutoPopulateByCatalogCategory;
      set {
        if (Equals(_tableToAutoPopulateByCatalogCategory, value)) return;
        _tableToAutoPopulateByCatalogCategory = value;
        OnPropertyChanged();
      }
    }

    private string _PreviousCatalogCategoryCodeToAutoPopulateTable;
    [Ignore]
    public string PreviousCatalogCategoryCodeToAutoPopulateTable {
      get => _PreviousCatalogCategoryCodeToAutoPopulateTable;
      set {
        if (String.Equals(_PreviousCatalogCategoryCodeToAutoPopulateTable, value)) return;
        _PreviousCatalogCategoryCodeToAutoPopulateTable = value;
        OnPropertyChanged();
      }
    }

    private string _autoPopulatedCatalogItemFormFieldID;
    [Ignore]
    public string AutoPopulatedCatalogItemFormFieldID {
      get => _autoPopulatedCatalogItemFormFieldID;
      set {
        if (String.Equals(_autoPopulatedCatalogItemFormFieldID, value)) return;
        _autoPopulatedCatalogItemFormFieldID = value;
        OnPropertyChanged();
      }
    }

    private DataTable _SummaryTableDataTable;

    public DataTable SummaryTableDataTable
    {
      get => _SummaryTableDataTable;
      set
      {
        if (_SummaryTableDataTable == value) return;
        _SummaryTableDataTable = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Rebuilds the summary grid from TableRows: the DataTable is cleared and each data row from
    /// index 1 becomes one DataRow holding the cells' Value strings in column order, with the
    /// header row at index 0 skipped. When TableRows is null the lifted comparison is false and no
    /// rows are added. The DataTable must have at least as many columns as a row has cells, or
    /// DataRowCollection.Add throws.
    /// </summary>
    public void SummaryTablePopulate()
    {
      if (SummaryTableDataTable == null) return;
      // For static text rows in table where i = 1
      SummaryTableDataTable.Clear();
      // For each row add display values
      for (int i = 1; i < TableRows?.Count; i++)
      {
        List<object> values = new List<object>();
        for (int j = 0; j < TableRows[i].Count; j++)
        {
          values.Add(TableRows[i][j].Value);
        }
        SummaryTableDataTable.Rows.Add(values.ToArray());
      }
    }

    /// <summary>
    /// Copies the stored definition through the base constructor, then sets the on-screen defaults.
    /// tableGuid and currentRowNum identify the table row this instance belongs to; -1 marks a
    /// field that is not in a table row.
    /// </summary>
    public FormFieldToSend(EldaVio.Shared.DataModels.DatabaseTables.Forms.FormField formField, string tableGuid = null, int currentRowNum = -1) : base(formField)
    {
      TableGuid = tableGuid;
      CurrentRowNum = currentRowNum;

      IsVisible = true;
      SignatureText = Strings.PressToCaptureSignature;
      FormDataTableText = Strings.SelectValue;
      NumOfFilesString = "0 " + Strings.PicturesTaken;
      NumOfRowsString = "0 " + Strings.RowsFilled;
      IsIos = MyUtils.IsIos();

      // Items and Values are newline-separated lists in the definition; if the item text contains
      // any Hebrew letter, the field is laid out right to left.
      if (!string.IsNullOrEmpty(formField.Items)) {
        ItemsParsed = formField.Items.Split('\n');
        if (MyUtils.IsContainHebrewLetter(formField.Items)) FlowDirection = FlowDirection.RightToLeft;
      }
      if (!string.IsNullOrEmpty(formField.Values)) {
        ValuesParsed = formField.Values.Split('\n');
        if(formField.Type == FormFieldType.StaticTable)
          NumOfStaticRowsFilledString = $"{0}/{ValuesParsed.Length} {Strings.RowsFilled}";
      }

      // Set according to type
      switch (Type) {
        case FormFieldType.TextBox:
          IsMultiLine = CheckFlags(FormFieldFlags.MultiLine);
          // Digits-only text boxes get a numeric keyboard and e-mail text boxes an e-mail
          // keyboard; every other subtype gets plain text.
          KeyboardType = SubTypeAsEnum == FormFieldSubType.TextboxSubType_DigitsOnly ?
                         Keyboard.Numeric :
                         SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email ?
                         Keyboard.Email :
                         Keyboard.Text;
          break;
        case FormFieldType.Number: {
          KeyboardType = Keyboard.Numeric;

          // On one specific manufacturer and device model the numeric keyboard is replaced by a
          // text keyboard when a Number field carries the e-mail subtype.
          if (SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email &&
              Config.Manufacturer == "samsung" && Config.Device == "gts6l") {
            KeyboardType = Keyboard.Text;
          }
        }
          break;
        case FormFieldType.Pictures:
        case FormFieldType.Locations:
          // A positive MinLength makes picture and location fields required by adding the Required
          // flag; a null MinLength compares as false and adds nothing.
          Flags |= (MinLength > 0 ? FormFieldFlags.Required : 0);
          break;
      }

      // Set Background Color
      BackgroundColor = (string.IsNullOrEmpty(VisibleExpression) ? StyleKit.Colors.White : StyleKit.Colors.WhiteGrey);
      // The list starts empty; the header row at index 0 has to be added by the caller before data
      // rows, because every row loop in this class starts at index 1.
      TableRows = new List<List<FormFieldToSend>>();
    }

    /// <summary>
    /// Returns true when a label, header or text box in a table row points at a column of a
    /// LinkedSelectionBoxes field in the same row. The bracketed token is always read from
    /// InitialValueString, and only the part before the dot is matched against the IDs in
    /// rowFields.
    /// </summary>
    private bool IsFieldBoundedToLinkedSelectionBoxes(FormFieldToSend ffts, List<FormFieldToSend> rowFields) {
      if (rowFields != null) {

        if ((ffts.Type == FormFieldType.Label && ffts.Label?.Contains('[') == true && ffts.Label?.Contains(']') == true && ffts?.Label.Contains('.') == true)
          || (ffts.Type == FormFieldType.Header && ffts.Label?.Contains('[') == true && ffts.Label.Contains(']') && ffts.Label?.Contains('.') == true)
          || (ffts.Type == FormFieldType.TextBox && ffts.InitialValueString?.Contains('[') == true && ffts.InitialValueString?.Contains(']') == true && ffts.InitialValueString?.Contains('.') == true)) {
          // Value string will be something like [41.2100]
          string inputString = ffts.InitialValueString;

          // Find the index of '[' and ']'
          int openBracketIndex = inputString.IndexOf("[");
          int closeBracketIndex = inputString.IndexOf("]");

          // Extract the substring between '[' and ']'
          string linkSelectionBoxIdColumnIdString = inputString.Substring(openBracketIndex + 1, closeBracketIndex - openBracketIndex - 1);

          // Split the substring into two integers using '.'
          var values = linkSelectionBoxIdColumnIdString.Split('.');

          // For "[41.2100]" the inner text splits into "41" and "2100"; only "41" is looked up,
          // and the match must be a LinkedSelectionBoxes field.
          string linkSelectionBoxId = values[0]; // linkSelectionBoxId
          if (!string.IsNullOrEmpty(linkSelectionBoxId) && rowFields != null) {
            // Find the field and verify its type
            var selectionFieldToSend = rowFields.Find(ffts2 => !string.IsNullOrEmpty(ffts2.ID) && ffts2.ID.Equals(linkSelectionBoxId));
            if (selectionFieldToSend != null && selectionFieldToSend.Type == FormFieldType.LinkedSelectionBoxes) {
              return true;
            }
          }
        }
      }
      return false;
    }

    
    /// <summary>
    /// Checks text typed into a numeric entry: empty text fails, and text that cannot be parsed in
    /// the current culture fails unless it is a lone "-", so a minus sign can be typed first.
    /// </summary>
    public bool IsValidNumberContent(string newValue, FormFieldToSend ffts) {
      if (string.IsNullOrEmpty(newValue) || (!double.TryParse(newValue, NumberStyles.Number, CultureInfo.CurrentCulture, out var num) &&
                                             !newValue.Equals("-"))) {
        return false;
      }

      if (ffts.SubTypeAsEnum == FormFieldSubType.DateTimeSubType_DateTime) {
        // For the DateTime subtype, text ending in a comma or a dot is rejected; the | operator
        // evaluates both EndsWith calls.
        if (newValue.EndsWith(",") | newValue.EndsWith(".")) return false;
      } else {
        // Otherwise more than one UI-culture decimal separator is rejected, e.g. "1.2." in a dot
        // culture, which can parse in cultures that treat "." as a group separator.
        if (newValue.Count(f => (f == CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator[0])) > 1) {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// With emptyDate set, the stored date moves back two days and the stored time back two minutes
    /// before both are written with UpdateDateTimeFromData. Example: 2 Jan 2024 10:01 gives the
    /// date 27 Dec 2023 10:01 and the time 09:58. Because the DateTime uses the original hour and
    /// minute, only the TimeSpan carries the shifted time.
    /// </summary>
    private void SetFieldTimeDate(FormFieldToSend ffts, DateTime initialValueDate, bool emptyDate) {
      var day = initialValueDate.Day;
      var month = initialValueDate.Month;
      var year = initialValueDate.Year;
      var minute = initialValueDate.Minute;
      var hour = initialValueDate.Hour;

      if (emptyDate) {
        // Days 1 and 2 wrap to the 27th of the previous month, and January wraps to December of
        // the previous year; using 27 keeps the date valid in every month.
        if (day < 3) {
          day = 27;
          if (month == 1) {
            month = 12;
            year--;
          } else {
            month--;
          }
        } else {
          day -= 2;
        }
        // Minutes 0 and 1 wrap to 58 and take one hour off, except that hour 23 becomes 0.
        if (minute < 2) {
          minute = 58;
          hour = hour == 23 ? 0 : hour - 1;
        } else {
          minute -= 2;
        }
      }

      var dateTime = new DateTime(year, month, day, initialValueDate.Hour, initialValueDate.Minute, initialValueDate.Second);

      ffts.UpdateDateTimeFromData(dateTime, new TimeSpan(hour, minute, initialValueDate.Second));
    }

    /// <summary>
    /// Each template field is copied into a new instance that carries this table's guid and row
    /// number, and the new row goes at the end. The list is changed in place, so the TableRows
    /// setter and its notifications do not run, and NumOfRowsString is not updated here.
    /// </summary>
    public void AddTableRecord(List<FormFieldToSend> formFieldsToSend, string tableGuid = null, int currentRowNum = -1)
    {
      var tmp = new List<FormFieldToSend>();
      foreach (var f in formFieldsToSend) {
        var field = new FormFieldToSend(f, tableGuid, currentRowNum);
        tmp.Add(field);
      }
      TableRows.Add(tmp);
    }

    public void AddTableRecordAndDisableDelete(List<FormFieldToSend> formFieldsToSend, string tableGuid = null, int currentRowNum = -1, bool disableDelete = true, bool disableAddRow = true)
    {
      var tmp = new List<FormFieldToSend>();
      foreach (var f in formFieldsToSend) {
        var field = new FormFieldToSend(f, tableGuid, currentRowNum);

        // Each cell gets both flags; the table's delete button looks at CanBeDeleted on the first
        // cell of each row.
        field.CanBeDeleted = !disableDelete;
        field.CanAddRow = !disableAddRow;
        tmp.Add(field);
      }
      TableRows.Add(tmp);
    }

    /// <summary>
    /// Like AddTableRecord but places the row at index. Insert accepts 0 to Count; an index of 0
    /// would put the row in front of the header, which the row loops in this class treat as index
    /// 0.
    /// </summary>
    public void InsertTableRecord(List<FormFieldToSend> formFieldsToSend, int index, string tableGuid = null, int currentRowNum = -1) {
      var tmp = new List<FormFieldToSend>();
      foreach (var f in formFieldsToSend) {
        var field = new FormFieldToSend(f, tableGuid, currentRowNum);
        tmp.Add(field);
      }
      TableRows.Insert(index, tmp);
    }

    public void SetCurrentRowIsDirty(int rowNumber, bool isDirty) {
      // Marks a static-table row as filled; StaticTableRowsFilled must already be allocated with
      // more than rowNumber entries.
      StaticTableRowsFilled[rowNumber] = isDirty;
    }

    /// <summary>
    /// Counts filled static-table rows, used as the field's value in formulas and for the MinLength
    /// check; StaticTableRowsFilled must not be null.
    /// </summary>
    public int GetNumOfStaticRowsFilled()
    {
      int counter = 0;
      foreach (var item in StaticTableRowsFilled)
      {
        if (item == true) counter++;
      }
      return counter;
    }

    private string DifferentNumberSeparatorToDot(string str) {
      // Turns the UI culture's decimal separator into a dot before numeric parsing, e.g. "3,5"
      // becomes "3.5" in a comma culture; in a dot culture the text is unchanged.
      return str.Replace(CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator[0].ToString(), ".");
    }

    ////////////////////// EXPRESSIONS //////////////////////

    public string CalcFormula(string str, List<FormFieldToSend> formFieldsToSend, EldaVio.Shared.DataModels.DatabaseTables.Task task, EldaVio.Shared.DataModels.DatabaseTables.Poi poi)
    {
      // The input is lower-cased first, so every function name below is matched in lower case and
      // field IDs are compared ignoring case; a null formula yields an empty string.
      if (str == null) return "";

      str = str.ToLower();
      // Check Checksum first because it's calculation is different than other functions                                            
      if (str.Contains("checksum_telvera(")) {
        // The token ends at the matching parenthesis found by FindClosingParentheses, and the
        // field ID is the text between its first '[' and ']'.
        var indexStart = str.IndexOf("checksum_telvera(", StringComparison.Ordinal);
        var indexEnd = str.FindClosingParentheses(indexStart + "checksum_telvera(".Length, ')') + 1;
        var checksumToken = str.Substring(indexStart, indexEnd - indexStart);
        var indexFieldIdStart = checksumToken.IndexOf("[", StringComparison.Ordinal) + 1;
        var indexFieldIdEnd = checksumToken.IndexOf("]", StringComparison.Ordinal);
        var fieldId = checksumToken.Substring(indexFieldIdStart, indexFieldIdEnd - indexFieldIdStart);
        var replaceText = "";
        foreach (var formField in formFieldsToSend) {
          if (formField.ID != null && formField.ID.Equals(fieldId, StringComparison.OrdinalIgnoreCase)) {
            // Only a multi-scan barcode field with scanned items produces a checksum, built by
            // feeding every item to CheckSumHelper; any other type, or no items, replaces the
            // token with empty text.
            if (formField.Type == FormFieldType.Barcode && formField.IsMultiScan) {
              var checkSumHelper = new CheckSumHelper();
              if (formField.BarcodeItems?.Count > 0) {
                foreach (var item in formField.BarcodeItems) {
                  checkSumHelper.AddItem(item);
                }
                replaceText = checkSumHelper.GetResult();
              }
            }
            break;
          }
        }

        // A checksum formula returns right away: exists, any, sum, if, values and plain field
        // references in the same formula are not evaluated, and only the braces are stripped.
        str = str.Replace(checksumToken, replaceText);

        // Clean up if {} are left when value not found
        return str.Replace("{", "").Replace("}", "");
      }

      // Each exists(...) and any(...) token, prefix included, is evaluated by CalcIsSatisfied and
      // replaced by "1" or "0". Replace swaps every identical copy, so the loop ends once no token
      // is left.
      while (str.Contains("exists(")) {
        var indexStart = str.IndexOf("exists(", StringComparison.Ordinal);
        var indexEnd = str.FindClosingParentheses(indexStart + "exists(".Length, ')') + 1;
        var existsToken = str.Substring(indexStart, indexEnd - indexStart);
        var calcedExists = CalcIsSatisfied(formFieldsToSend, task, existsToken);
        var replaceText = calcedExists == true ? "1" : "0";
        str = str.Replace(existsToken, replaceText);
      }

      while (str.Contains("any(")) {
        var indexStart = str.IndexOf("any(", StringComparison.Ordinal);
        var indexEnd = str.FindClosingParentheses(indexStart + "any(".Length, ')') + 1;
        var anyToken = str.Substring(indexStart, indexEnd - indexStart);
        var calcedExists = CalcIsSatisfied(formFieldsToSend, task, anyToken);
        var replaceText = calcedExists == true ? "1" : "0";
        str = str.Replace(anyToken, replaceText);
      }

      // Only the first {...} block is evaluated; text outside it keeps its bracketed references
      // for the task or poi lookup at the end.
      var exp = string.Copy(str);

      if (str.Contains("{") && str.Contains("}")) {
        // expStart points just past '{' and expEnd at its matching '}', so expToken is the inner
        // text without braces.
        var expStart = str.IndexOf("{", StringComparison.Ordinal) + 1;
        var expEnd = str.FindClosingParentheses(expStart, '}');
        var expToken = str.Substring(expStart, expEnd - expStart);

        // The original inner text is kept so the whole "{...}" can be found and replaced after
        // expToken has been rewritten.
        var saveSatExpToken = string.Copy(expToken);
        try {
          // Each pass resolves one function: sum first, then if, then values. A pass must shrink
          // expToken by replacing the function with its result, or the loop would not end.
          while (expToken.Contains("sum(") || expToken.Contains("if(") || expToken.Contains("values(")) {

            var fieldValsDict = new Dictionary<string, List<double>>();
            var fieldsIDs = new List<string>();
            var token = "";
            var andOrStr = false;

            // For sum and values only the arguments inside the parentheses are processed; for if
            // the whole block is evaluated as one expression. values sets andOrStr so raw strings
            // are collected instead of numbers.
            if (expToken.Contains("sum(")) {
              var indexStart1 = expToken.IndexOf("sum(", StringComparison.Ordinal) + "sum(".Length;
              var indexEnd1 = expToken.FindClosingParentheses(indexStart1, ')');
              token = expToken.Substring(indexStart1, indexEnd1 - indexStart1);
            } else if (expToken.Contains("if(")) {
              token = string.Copy(expToken);
            } else if (expToken.Contains("values(")) {
              andOrStr = true;
              var indexStart2 = expToken.IndexOf("values(", StringComparison.Ordinal) + "values(".Length;
              var indexEnd2 = expToken.FindClosingParentheses(indexStart2, ')');
              token = expToken.Substring(indexStart2, indexEnd2 - indexStart2);
            }

            var expTemp = string.Copy(token);
            // Collects the values of every [id] in the token. A dotted id such as [5.7] reads
            // column 7 in every row of table field 5, giving one value per row; a plain id gives
            // one value per field with that ID.
            while (expTemp.Contains("[") && expTemp.Contains("]")) {
              var indexStart1 = expTemp.IndexOf("[", StringComparison.Ordinal) + "[".Length;
              var indexEnd1 = expTemp.IndexOf("]", StringComparison.Ordinal);
              var fieldID = expTemp.Substring(indexStart1, indexEnd1 - indexStart1);
              var floatValueAndType = new List<double>();
              if (fieldID.Contains(".")) {
                var linkedSelectionBoxId = fieldID.Substring(0, fieldID.IndexOf(".", StringComparison.Ordinal));
                var linkedSelectionBoxColumnId = fieldID.Substring(fieldID.IndexOf(".", StringComparison.Ordinal) + 1);
                var linkRow = 0;

                foreach (var formField in formFieldsToSend) {
                  if (formField.ID != null && formField.ID.Equals(linkedSelectionBoxId, StringComparison.OrdinalIgnoreCase)) {
                    var tableRow = formField.TableRows;
                    if (tableRow != null)
                      foreach (var formFields in tableRow) {
                        foreach (var ffts in formFields) {
                          if (ffts.ID != null && ffts.ID.Equals(linkedSelectionBoxColumnId, StringComparison.OrdinalIgnoreCase)) {
                            // For labels, radio buttons, single-select normal combo boxes and
                            // web-service fields with the e-mail subtype the stored code in
                            // ValueBehind is used rather than the displayed Value; an empty value
                            // counts as "0".
                            var numFlag = ffts.Type == FormFieldType.Label ||
                                          (ffts.Type == FormFieldType.WebServiceCall && ffts.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email) ||
                                          ffts.Type == FormFieldType.RadioButtons ||
                                          (ffts.Type == FormFieldType.ComboBox && ffts.SubTypeAsEnum == FormFieldSubType.ComboBoxSubType_Normal &&
                                           !ffts.CheckFlags(FormFieldFlags.MultiSelection));

                            var toDouble = "";
                            if (numFlag) {
                              toDouble = String.IsNullOrEmpty(ffts.ValueBehind) ? "0" : ffts.ValueBehind;
                            } else {
                              toDouble = String.IsNullOrEmpty(ffts.Value) ? "0" : ffts.Value;
                            }

                            if (andOrStr) {
                              // In values mode the header row of a Table (linkRow 0) is skipped so
                              // only data rows contribute; for other linked field types every row
                              // counts.
                              if (formField.Type != FormFieldType.Table || linkRow != 0) fieldsIDs.Add(toDouble);
                            } else {
                              // Parse to double
                              floatValueAndType.Add(MyUtils.TryParseStringToDouble(DifferentNumberSeparatorToDot(toDouble)));
                            }
                          }
                        }
                        linkRow++;
                      }
                  }
                }
              } else {
                foreach (var ffts in formFieldsToSend) {
                  if (ffts.ID != null && ffts.ID.Equals(fieldID, StringComparison.OrdinalIgnoreCase)) {
                    var numFlag = ffts.Type == FormFieldType.Label ||
                                  (ffts.Type == FormFieldType.WebServiceCall && ffts.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email) ||
                                  ffts.Type == FormFieldType.RadioButtons ||
                                  (ffts.Type == FormFieldType.ComboBox && ffts.SubTypeAsEnum == FormFieldSubType.ComboBoxSubType_Normal &&
                                   !ffts.CheckFlags(FormFieldFlags.MultiSelection));

                    var toDouble = "";
                    if (numFlag) {
                      toDouble = String.IsNullOrEmpty(ffts.ValueBehind) ? "0" : ffts.ValueBehind;
                    } else {
                      toDouble = String.IsNullOrEmpty(ffts.Value) ? "0" : ffts.Value;
                    }

                    if (andOrStr) {
                      fieldsIDs.Add(toDouble);
                    } else {
                      // Parse to double
                      floatValueAndType.Add(MyUtils.TryParseStringToDouble(DifferentNumberSeparatorToDot(toDouble)));
                    }
                  }
                }
              }
              // Values are keyed by "[id]" so the key matches the literal token later; the first
              // occurrence of an id wins and repeats are not collected again.
              if (!andOrStr) {
                if (!fieldValsDict.ContainsKey("[" + fieldID + "]")) {
                  fieldValsDict.Add("[" + fieldID + "]", floatValueAndType);
                }
              }
              // Moves past the handled reference so the next '[' is found; the loop stops when no
              // bracket pair is left.
              expTemp = expTemp.Substring(expTemp.IndexOf("]", StringComparison.Ordinal) + 1);
            }


            // Search for the lengthiest fields to loop on
            var maxFieldLength = 1;
            // The number of evaluations is the longest value list, at least 1; e.g. a column
            // reference over a table with 3 data rows gives 3.
            foreach (var item in fieldValsDict.Values) {
              maxFieldLength = Math.Max(maxFieldLength, item.Count);
            }

            var sbResult = new System.Text.StringBuilder();
            if (!andOrStr) {
              // Each pass substitutes into a fresh copy of the token: lists longer than one give
              // their i-th element, empty lists give "0" and single values repeat on every pass.
              // Example: sum([5.7]*[9]) with column values 2, 3, 4 and field 9 = 5 evaluates
              // "2*5", "3*5", "4*5" into "10,15,20".
              for (var i = 0; i < maxFieldLength; i++) {
                var currToken = new string(token.ToCharArray());
                // Run while to check if there are more fields in the current exp
                while (currToken.Contains("[") && currToken.Contains("]")) {
                  var fieldStartIndex = currToken.IndexOf("[", StringComparison.Ordinal);
                  var fieldEndIndex = currToken.IndexOf("]", StringComparison.Ordinal) + "]".Length;
                  var fieldToken = currToken.Substring(fieldStartIndex, fieldEndIndex - fieldStartIndex);
                  var linkedFields = fieldValsDict[fieldToken];
                  currToken =
                    currToken.Replace(fieldToken, linkedFields.Count > 1
                                                    ? linkedFields[i].ToString(CultureInfo.InvariantCulture)
                                                    : !linkedFields.Any()
                                                      ? "0"
                                                      : linkedFields[0].ToString(CultureInfo.InvariantCulture));
                }

                var resultStr = "";
                try {
                  if (expToken.Contains("sum(")) {
                    // sum evaluates each row as a number; if evaluates with the flag set, and a
                    // failing row contributes "0" instead of ending the formula.
                    resultStr = currToken.EvaluateExpressionDouble().ToString(CultureInfo.InvariantCulture);
                  } else if (expToken.Contains("if(")) {
                    resultStr = currToken.ToLower().EvaluateExpressionDouble(true).ToString(CultureInfo.InvariantCulture);

                  }
                } catch (Exception) {
                  resultStr = "0";
                }

                if (expToken.Contains("sum(")) {
                  // Row results for sum are joined by commas for the final addition; if results
                  // are appended without a separator.
                  sbResult.Append(resultStr).Append(",");
                } else if (expToken.Contains("if(")) {
                  sbResult.Append(resultStr);
                }
              }
              // Removes the trailing comma so the split below yields only numbers.
              if (sbResult.ToString().EndsWith(",")) sbResult.Length -= 1;
            }

            double finalResult = 0;
            var andOrResult = "";
            try {
              if (expToken.Contains("sum(")) {
                var exp1 = sbResult.ToString().Split(',');
                // sum adds up every row result, e.g. "10,15,20" gives 45; if parses its single
                // result; values joins the collected strings with commas. A parse failure makes
                // the result 0.
                finalResult += exp1.Sum(value => double.Parse(value, CultureInfo.InvariantCulture));
              } else if (expToken.Contains("if(")) {
                finalResult = double.Parse(sbResult.ToString(), CultureInfo.InvariantCulture);
              } else if (expToken.Contains("values(")) {
                andOrResult = string.Join(",", fieldsIDs);
              }
            } catch (Exception) {
              finalResult = 0;
            }

            if (expToken.Contains("sum(")) {
              // sum(...) and values(...) are replaced with their result inside the block; for if,
              // token is the whole block, so the block becomes just the number.
              expToken = expToken.Replace("sum(" + token + ")", finalResult.ToString(CultureInfo.InvariantCulture));
            } else if (expToken.Contains("if(")) {
              expToken = expToken.Replace(token, finalResult.ToString(CultureInfo.InvariantCulture));
            } else if (expToken.Contains("values(")) {
              expToken = expToken.Replace("values(" + token + ")", andOrResult);
            }
          }
        } catch (Exception) {
          // Result is zero
        }

        try {
          // Plain references left in the block are resolved one at a time, always from the first
          // '[' in the current text.
          while (expToken.Contains("[") && expToken.Contains("]")) {
            var fieldStartIndex = expToken.IndexOf("[", StringComparison.Ordinal) + "[".Length;
            var fieldEndIndex = expToken.IndexOf("]", StringComparison.Ordinal);
            var fieldToken = expToken.Substring(fieldStartIndex, fieldEndIndex - fieldStartIndex);
            var found = false;
            foreach (var formField in formFieldsToSend) {
              if (formField.ID != null && formField.ID.Equals(fieldToken, StringComparison.OrdinalIgnoreCase)) {

                // Unlike numFlag above, every WebServiceCall field reads ValueBehind here, not
                // only the e-mail subtype.
                var btnCond = formField.Type == FormFieldType.Label || formField.Type == FormFieldType.WebServiceCall ||
                              formField.Type == FormFieldType.RadioButtons ||
                              (formField.Type == FormFieldType.ComboBox && formField.SubTypeAsEnum == FormFieldSubType.ComboBoxSubType_Normal &&
                               !formField.CheckFlags(FormFieldFlags.MultiSelection));

                // A table stands for its row count: a Table counts rows minus the header and a
                // StaticTable counts filled rows, e.g. 4 TableRows entries give "3".
                if (formField.Type == FormFieldType.Table || formField.Type == FormFieldType.StaticTable) {
                  var replaceText = "";
                  if (formField.Type == FormFieldType.Table)
                    replaceText = (formField.TableRows.Count() - 1).ToString();
                  if (formField.Type == FormFieldType.StaticTable)
                    replaceText = formField.GetNumOfStaticRowsFilled().ToString();
                  fieldStartIndex = expToken.IndexOf("[", StringComparison.Ordinal);
                  fieldEndIndex = expToken.IndexOf("]", StringComparison.Ordinal) + 1;
                  expToken = expToken.Substring(0, fieldStartIndex) + replaceText + expToken.Substring(fieldEndIndex);
                  found = true;
                } else if (btnCond) {
                  var replaceText = (String.IsNullOrEmpty(formField.ValueBehind) ? "0" : formField.ValueBehind);

                  // A ValueBehind that does not parse in the current culture becomes "0"; a
                  // parsable one with a comma gets a dot so the evaluator reads it as a decimal.
                  var res = double.TryParse(replaceText, out _);
                  if (!res) {
                    replaceText = "0"; // Result is zero
                  }

                  if (res && replaceText.Contains(",")) {
                    replaceText = replaceText.Replace(",", ".");
                  }

                  fieldStartIndex = expToken.IndexOf("[", StringComparison.Ordinal);
                  fieldEndIndex = expToken.IndexOf("]", StringComparison.Ordinal) + 1;
                  expToken = expToken.Substring(0, fieldStartIndex) + replaceText + expToken.Substring(fieldEndIndex);
                  found = true;
                } else {
                  var replaceText = String.IsNullOrEmpty(formField.Value) ? "0" : formField.Value;
                  fieldStartIndex = expToken.IndexOf("[", StringComparison.Ordinal);
                  fieldEndIndex = expToken.IndexOf("]", StringComparison.Ordinal) + 1;

                  // Typed values are converted only when the UI culture uses a comma as decimal
                  // separator, e.g. "2,5" becomes "2.5".
                  if (replaceText.Contains(",") && CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator[0] == ',') {
                    replaceText = replaceText.Replace(",", ".");
                  }

                  expToken = expToken.Substring(0, fieldStartIndex) + replaceText + expToken.Substring(fieldEndIndex);
                  found = true;

                }
              }
            }
            // An unknown id is removed along with its brackets, e.g. "[99]+1" becomes "+1".
            if (!found) {
              fieldStartIndex = expToken.IndexOf("[", StringComparison.Ordinal);
              fieldEndIndex = expToken.IndexOf("]", StringComparison.Ordinal) + 1;
              expToken = expToken.Substring(0, fieldStartIndex) + expToken.Substring(fieldEndIndex);
            }
          }
        } catch (Exception) {
        }

        try {
          // No need for double parse if the calculation has a comma inside, for example: 0,0,0,0
          if (expToken.Contains(',') && !expToken.Contains("pow(", StringComparison.OrdinalIgnoreCase)) {
            exp = expToken;
          } else {
            if (expToken.Contains("pow(", StringComparison.OrdinalIgnoreCase)) {
              // Lower-casing the whole formula also lowered pow, so the capitalised name is
              // written back before evaluation.
              expToken = expToken.Replace("pow(", "Pow(");
            }
            exp = expToken.EvaluateExpressionDouble().ToString() ?? "";
            // In comma cultures a dot in the result is shown as a comma so the value matches the
            // user's number format.
            if (CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator[0] == ',' && exp.Contains(".")) {
              exp = exp.Replace(".", ",");
            }
          }
        } catch (Exception) {
          exp = "0"; // Result is zero
        }
        // Puts the result in place of the original "{...}" text, found through the saved inner
        // text.
        str = str.Replace("{" + saveSatExpToken + "}", exp);
      }

      exp = str;
      // Any bracketed token still left outside the block is filled from the task's tokens, or,
      // with no task, from the poi's.
      if (str.Contains("[") && str.Contains("]") && task != null) {
        exp = task.GetStringByToken(str);
      } else if (str.Contains("[") && str.Contains("]") && poi != null) {
        exp = poi.GetStringByToken(str);
      }

      return exp;
    }

    /// <summary>
    /// Evaluates a visibility, required or exists/any condition to a boolean. The literal "0" is
    /// false at once; task tokens are expanded before lower-casing, then field references are
    /// replaced and the helper functions rewritten into comparisons the evaluator understands.
    /// </summary>
    public bool CalcIsSatisfied(List<FormFieldToSend> formFieldsToSend, EldaVio.Shared.DataModels.DatabaseTables.Task task, string expression) {

      // Try to parse expression to int and return false if value is 0
      if (expression.Equals("0")) {
        return false;
      }

      var result = false;
      // A lazy match so each [id] is captured separately, e.g. "[3]>[4]" yields "3" and "4" rather
      // than one long match.
      const string pattern = @"\[(.*?)\]";

      var exp = string.Copy(expression);

      if (exp.Contains("[") && exp.Contains("]") && task != null) {
        exp = task.GetStringByToken(exp, formFieldsToSend);
      }
      exp = exp.ToLower();

      var matches = Regex.Matches(exp, pattern);
      ReplaceMatchCollection(matches, ref exp, formFieldsToSend);

      // A '[' left after substitution means a reference could not be resolved, and the condition
      // is treated as unsatisfied.
      if (exp.Contains("[")) {
        return false;
      }

      try {
        // Each helper below ends at the first ')' after its name, so arguments cannot contain
        // parentheses. len(abc) becomes 3, the length of the literal text.
        while (exp.Contains("len(")) {
          var indexStart = exp.IndexOf("len(", StringComparison.Ordinal);
          var indexEnd = exp.IndexOf(")", indexStart, StringComparison.Ordinal);
          var lenToken = exp.Substring(indexStart + "len(".Length, indexEnd - (indexStart + "len(".Length));
          var calcedLen = lenToken.Length;
          exp = exp.Substring(0, indexStart) + calcedLen + exp.Substring(indexEnd + 1);
        }

        while (exp.Contains("any(")) {
          var indexStart = exp.IndexOf("any(", StringComparison.Ordinal);
          var indexEnd = exp.IndexOf(")", indexStart, StringComparison.Ordinal);
          var anyToken = exp.Substring(indexStart + "any(".Length, indexEnd - (indexStart + "any(".Length));
          // any(0) becomes the false comparison "1=0"; any other argument, including a list from
          // several fields, becomes "1=1".
          var calcedAny = anyToken.Equals("0", StringComparison.OrdinalIgnoreCase) ? "1=0" : "1=1";
          exp = exp.Substring(0, indexStart) + calcedAny + exp.Substring(indexEnd + 1);
        }

        while (exp.Contains("equals(")) {
          var indexStart = exp.IndexOf("equals(", StringComparison.Ordinal);
          var indexEnd = exp.IndexOf(")", indexStart, StringComparison.Ordinal);
          var equalsToken = exp.Substring(indexStart + "equals(".Length, indexEnd - (indexStart + "equals(".Length));
          var values = equalsToken.Split(',');
          // equals(a,b) compares its first two comma-separated parts ignoring case, e.g.
          // equals(yes,YES) becomes "1=1".
          var calcedEqual = values[0].Equals(values[1], StringComparison.OrdinalIgnoreCase) == true ? "1=1" : "1=0";
          exp = exp.Substring(0, indexStart) + calcedEqual + exp.Substring(indexEnd + 1);
        }

        while (exp.Contains("exists(")) {
          var indexStart = exp.IndexOf("exists(", StringComparison.Ordinal);
          var indexEnd = exp.IndexOf(")", indexStart, StringComparison.Ordinal);
          // exists(v1|v2,c1,c2,...) is true when any pipe-separated value in the first argument
          // appears among the rest, e.g. exists(a|b,c,b) is true through b.
          var existsToken = exp.Substring(indexStart + "exists(".Length, indexEnd - (indexStart + "exists(".Length));
          var splitValues = existsToken.Split(',');
          var comparisonValues = new string[splitValues.Length - 1];
          for (var i = 0; i < comparisonValues.Length; i++) {
            comparisonValues[i] = splitValues[i + 1];
          }
          var comparisonList = comparisonValues.ToList();
          var valuesList = splitValues[0].Split('|');
          var calcedExits = false;
          foreach (var item in valuesList) {
            if (!calcedExits) {
              calcedExits = comparisonList.Contains(item);
            }
          }
          var calcedExitsStr = calcedExits == true ? "1=1" : "1=0";
          exp = exp.Substring(0, indexStart) + calcedExitsStr + exp.Substring(indexEnd + 1);
        }

        if (exp.Contains("pow(", StringComparison.OrdinalIgnoreCase)) {
          exp = exp.Replace("pow(", "Pow(");
        }

        // Any exception while rewriting or evaluating makes the condition false.
        result = EldaVio.Shared.Globals.StringExtensions.EvaluateExpressionBool(exp); // True or False  
      } catch (Exception) {
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Reads the first "[...]" in the expression and asks whether it names an empty linked
    /// selection box; an expression without brackets gives false.
    /// </summary>
    public bool CheckIsLinkedSelectionBoxesIsEmpty(List<FormFieldToSend> formFieldsToSend, string expression) {
      int openBracketIndex = expression.IndexOf("[");
      int closeBracketIndex = expression.IndexOf("]");
      if (openBracketIndex < 0 || closeBracketIndex < 0)
        return false; // It's not link selection box expression
      string linkSelectionBoxIdColumnIdString = expression.Substring(openBracketIndex + 1, closeBracketIndex - openBracketIndex - 1);
      return IsLinkedSelectionBoxesIsEmpty(formFieldsToSend, linkSelectionBoxIdColumnIdString); // [linkSelectionBoxId.ColumnId]
    }

    // This function returns true when value parameter is referring to an empty linked selection boxes
    // span-offline: Value should be in the form of linkSelectionBoxId.ColumnID (i.e. 2413.2100)
    private bool IsLinkedSelectionBoxesIsEmpty(List<FormFieldToSend> formFieldsToSend, string value) {
      // Only the FieldID.ColumnID shape is accepted, and the field is looked up by exact,
      // case-sensitive ID; only a LinkedSelectionBoxes field whose Value is null counts as empty.
      string[] fieldColumnId = value.Split('.');
      if (fieldColumnId.Length != 2)
        return false; // not currect format. It's should be in the format as FieldID.ColumnID (i.e. 2413.2100)
      // get form field (source selection box)
      var fieldToSend = formFieldsToSend.Where((field) => field.ID == fieldColumnId[0]).ToList();
      if (fieldToSend.Count > 0 && fieldToSend[0].Type == FormFieldType.LinkedSelectionBoxes && fieldToSend[0].Value == null)
        // selected empty linked selection box
        return true;
      return false;
    }

    /// <summary>
    /// Says whether the first "[...]" in the expression points at a column of a
    /// LinkedSelectionBoxes field; null or a missing bracket gives false.
    /// </summary>
    public bool CheckIsLinkedSelectionBoxesExpression(List<FormFieldToSend> formFieldsToSend, string expression) {
      if (expression == null)
        return false;
      int openBracketIndex = expression.IndexOf("[");
      int closeBracketIndex = expression.IndexOf("]");
      if (openBracketIndex < 0 || closeBracketIndex < 0)
        return false; // It's not link selection box expression
      string linkSelectionBoxIdColumnIdString = expression.Substring(openBracketIndex + 1, closeBracketIndex - openBracketIndex - 1);
      return IsLinkedSelectionBoxesExpression(formFieldsToSend, linkSelectionBoxIdColumnIdString); // [linkSelectionBoxId.ColumnId]
    }

    /// <summary>
    /// Returns the text in the referenced column of the row currently chosen in a linked selection
    /// box, or null when the expression does not name one. Unlike the checks above, the expression
    /// must contain "[...]", because the substring is taken before any check.
    /// </summary>
    public string CalcLinkSelectionBoxExpression(List<FormFieldToSend> formFieldsToSend, string expression) {
      if (expression == null)
        return null;
      int openBracketIndex = expression.IndexOf("[");
      int closeBracketIndex = expression.IndexOf("]");
      string linkSelectionBoxIdColumnIdString = expression.Substring(openBracketIndex + 1, closeBracketIndex - openBracketIndex - 1);
      // Split the substring into two integers using '.'
      var values = linkSelectionBoxIdColumnIdString.Split('.');
      if (!IsLinkedSelectionBoxesExpression(formFieldsToSend, linkSelectionBoxIdColumnIdString))
        // Not a correct linked selection box expression or exptessik
        return null;
      return LinkSelectionBoxExpressionValue(ref formFieldsToSend, values[0], values[1]);
    }
    
    /// <summary>
    /// Handles only equals/EQUALS conditions on a linked selection box; the first '(' and ')' bound
    /// the arguments, which must be exactly two.
    /// </summary>
    public bool CalcLinkSelectionBoxExpressionIsSatisfied(List<FormFieldToSend> formFieldsToSend, string expression) {
      if (expression.Contains("EQUALS") || expression.Contains("equals")) {
        if (expression.Contains("(") && expression.Contains(")") && expression.Contains(",") && expression.Contains("[") && expression.Contains("]") && expression.Contains(".")) {
          var openBracketIndex = expression.IndexOf("(");
          var closeBracketIndex = expression.IndexOf(")");
          var equalsToken = expression.Substring(openBracketIndex + 1, closeBracketIndex - openBracketIndex - 1);
          var values = equalsToken.Split(',');

          if (values != null && values.Length == 2) {
            // The first argument is trimmed and its outer brackets stripped, e.g. " [5.7]" becomes
            // "5.7"; without brackets it is empty and fails the check below.
            string expValue0Inside = values[0].Contains("[") && values[0].Contains("]") ? values[0].Trim().Substring(1, (values[0].Trim().Length - 2)) : "";
            // Not a correct linked selection box expression or expression
            if (!IsLinkedSelectionBoxesExpression(formFieldsToSend, expValue0Inside))
              return false;
            string expValue1 = values[1].Trim();

            string[] fieldColumnId = expValue0Inside.Split('.');
            var formFieldSelectionBoxValue = LinkSelectionBoxExpressionValue(ref formFieldsToSend, fieldColumnId[0], fieldColumnId[1]);

            // If values are the same (strings)
            bool isSatisfied = expValue1 == formFieldSelectionBoxValue ? true : false;

            return isSatisfied;
          }
        }
      }
      return false;
    }

    // value span-offline: expecting a string format of fieldID.columnID (for instance "2413.2100")
    private bool IsLinkedSelectionBoxesExpression(List<FormFieldToSend> formFieldsToSend, string value) {
      string[] fieldColumnId = value.Split('.');
      if (fieldColumnId.Length != 2)
        return false; // not currect format. It's should be in the format as FieldID.ColumnID (i.e. 2413.2100)
      // get form field (source selection box)
      var fieldToSend = formFieldsToSend.Where((field) => field.ID == fieldColumnId[0]).ToList();
      // The first field with exactly this ID decides; only the LinkedSelectionBoxes type
      // qualifies.
      if (fieldToSend.Count > 0 && fieldToSend[0].Type == FormFieldType.LinkedSelectionBoxes)
        return true;
      return false;
    }

    // value span-offline: expecting a string format of fieldID.columnID (for instance "2413.2100")
    private string LinkSelectionBoxExpressionValue(ref List<FormFieldToSend> formFieldsToSend, string fieldId, string columnId) {
      string targetStringValue = null;
      // get form field (source selection box)
      var fieldToSend = formFieldsToSend.Where((field) => field.ID == fieldId).ToList();
      if(fieldToSend != null && fieldToSend.Count() > 0 && fieldToSend[0].Type == FormFieldType.LinkedSelectionBoxes) {

        // The field's Value holds the key of its selected row in the form data table named by
        // FormDataTableGuid.
        FormFieldToSend formFieldSelectionBox = fieldToSend[0];
        // get data table row
        var formDataTableRowsService = IOCContainer.Container.Resolve<IFormDataTableRowsService>();
        var row = formDataTableRowsService.GetRow(formFieldSelectionBox.FormDataTableGuid, formFieldSelectionBox.Value);
        if (row != null) {
          // get the columns as index (list will be ordered by "Order" column
          int columnIndex = formDataTableRowsService.GetColumnData(formFieldSelectionBox.FormDataTableGuid).FindIndex(i => i.Equals(columnId));
          if (columnIndex != -1) {
            // get the value by index and previous data
            targetStringValue = formDataTableRowsService.RowColumnValue(columnIndex, row); // returned string can be an empty string
          } else
            Logger.GetLogger().Error("Invalid columnId {ColumnId} while trying to get linked selection box expression value for FormDataTableGuid {FormDataTableGuid} and row key {RowKey}", columnId, formFieldSelectionBox.FormDataTableGuid, formFieldSelectionBox.Value);
        }
      }

      // Null means the field is not a linked selection box, the selected row was not found, or the
      // column ID is unknown (the last case is logged).
      return targetStringValue; 
    }

    /// <summary>
    /// Replaces every [id] match in the expression with the current value of each field that has
    /// that ID, joined by commas when several fields match, e.g. the same column in two rows gives
    /// "3,4". IDs with no field are removed, leaving nothing in their place.
    /// </summary>
    public void ReplaceMatchCollection(MatchCollection collection, ref string satExpression, List<FormFieldToSend> formFieldsToSend) {
      // Despite its name, this flag is true when the UI culture's decimal separator is a comma.
      var currCultureIsDotSeparator = String.Equals(CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator, ",");
      foreach (Match match in collection) {

        var fieldID = match.Groups[1].Value; // ID
        var replaceThis = match.Value; // [ID]

        var fieldsToSend = formFieldsToSend.FindAll(x => x.ID != null && x.ID.Equals(fieldID, StringComparison.OrdinalIgnoreCase));

        if (fieldsToSend == null || fieldsToSend.Count == 0) {
          satExpression = satExpression.Replace(replaceThis, "");
        } else {
          var replacedWith = new List<string>();
          foreach (var item in fieldsToSend) {
            var numFlag = false;
            // Empty numeric-like fields (digit and e-mail text boxes, linked boxes, combo boxes,
            // web-service calls, radio buttons) stand as "0" so comparisons stay valid; other
            // empty fields stand as empty text.
            var replaceText = item.Type == FormFieldType.TextBox && item.SubTypeAsEnum == FormFieldSubType.TextboxSubType_DigitsOnly ||
                              item.Type == FormFieldType.TextBox && item.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email ||
                              item.Type == FormFieldType.LinkedSelectionBoxes || item.Type == FormFieldType.ComboBox ||
                              item.Type == FormFieldType.WebServiceCall || item.Type == FormFieldType.RadioButtons
                              ? "0" : "";

            switch (item.Type) {
              case FormFieldType.ComboBox:
                // Only single-select normal combo boxes read the code in ValueBehind; multi-select
                // and other combo box subtypes use the displayed Value.
                if (item.SubTypeAsEnum == FormFieldSubType.ComboBoxSubType_Normal && !item.CheckFlags(FormFieldFlags.MultiSelection)) {
                  numFlag = true;
                }
                break;
              case FormFieldType.Label:
              case FormFieldType.WebServiceCall:
              case FormFieldType.RadioButtons:
                numFlag = true;
                break;
            }

            var fieldValue = numFlag
              ? (string.IsNullOrEmpty(item.ValueBehind) ? replaceText : item.ValueBehind)
              : (string.IsNullOrEmpty(item.Value) ? replaceText : item.Value);

            // Number fields in comma cultures get a dot when the text parses as a decimal, e.g.
            // "2,5" becomes "2.5", so the evaluator reads one number instead of a list.
            if (item.Type == FormFieldType.Number && currCultureIsDotSeparator &&
                fieldValue.IndexOf(",") != -1 && double.TryParse(fieldValue, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out var _)) {
              fieldValue = fieldValue.Replace(",", ".");
            }
            replacedWith.Add(fieldValue);
          }
          satExpression = satExpression.Replace(replaceThis, string.Join(",", replacedWith));
        }
      }
    }

    /// <summary>
    /// Returns true when the field passes and otherwise fills errorMessage with one user-facing
    /// message. Checks run in three stages: required checks inside table rows, then the
    /// required-value check, then format and range rules, and each stage runs only while no message
    /// has been set. tableRowNum narrows file checks to one row; isFromTable and isStaticTable
    /// control the row suffix added at the end.
    /// </summary>
    public bool IsValidFormField(out string errorMessage, EldaVio.Shared.DataModels.DatabaseTables.Task task, List<FormFieldToSend> formFields,
      int tableRowNum = -1, bool isFromTable = false, bool isStaticTable = false) {
      errorMessage = null;
      var calcVisible = IsVisible;
      var errorRowNum = -1;

      if (string.IsNullOrEmpty(VisibleExpression) == false) {
        // A visibility expression overrides the IsVisible flag and is evaluated against the fields
        // passed in.
        calcVisible = CalcIsSatisfied(formFields, task, VisibleExpression);
      }

      // Not valuable to check if hidden from user or if he himself signed the form (last field in form)
      if (!calcVisible || ((Type == FormFieldType.Signature) && CheckFlags(FormFieldFlags.DisplayInFormReviewScreen))) {
        return true;
      }

      // First try to validate internal tables (should be resolved first)
      if (Type == FormFieldType.Table || Type == FormFieldType.StaticTable) {
        // Index 0 is for the table header, 1 for first row
        var rowIndex = 0;
        // A Table's row 0 is its header, so scanning starts at 1; StaticTable rows have no header
        // and start at 0, and unfilled static rows are skipped.
        if (Type == FormFieldType.Table) rowIndex = 1;
        for (; rowIndex < TableRows.Count; rowIndex++) {
          if (Type == FormFieldType.StaticTable && StaticTableRowsFilled[rowIndex] == false) {
            continue;
          }
          foreach (var formFieldInRow in TableRows[rowIndex]) {
            var isEmptyFormField = false;

            switch (formFieldInRow.Type) {
              case FormFieldType.Signature:
              case FormFieldType.Pictures:
              case FormFieldType.PictureWithAutomaticRecognition:
              case FormFieldType.FileSelection:
              case FormFieldType.SinglePicture:
              case FormFieldType.Video:
                // Only visible cells can be empty. File-type cells need at least one file; other
                // cells need non-blank text, and the DateTime rule requires the full 12-character
                // form.
                if (formFieldInRow.IsVisible) {
                  if (formFieldInRow.Files == null || formFieldInRow.Files.Count == 0) {
                    isEmptyFormField = true;
                  }
                }
                break;
              // We're checking if the value of formFieldInRow is empty if formFieldInRow is not visible
              // VisibleExpression may depends (exist or any) on hidden form field
              default:
                if (formFieldInRow.IsVisible) {
                  if (string.IsNullOrWhiteSpace(formFieldInRow.Value) || (Type == FormFieldType.DateTime && Value?.Length < 12)) {
                    isEmptyFormField = true;
                  }
                }
                break;
            }

            // Check required in table
            if (isEmptyFormField) {
              // && binds tighter than ||: a cell is required when it has the Required flag and no
              // RequiredExpression, or when its RequiredExpression is satisfied against
              // RelatedFormFields.
              if (formFieldInRow.CheckFlags(FormFieldFlags.Required) && string.IsNullOrEmpty(formFieldInRow.RequiredExpression)
                  || string.IsNullOrEmpty(formFieldInRow.RequiredExpression) == false && formFieldInRow.CalcIsSatisfied(RelatedFormFields, task, formFieldInRow.RequiredExpression)) {
                errorMessage = string.Format(Strings.FieldIsRequired, (Label + " - " + formFieldInRow.Label));
                isFromTable = true;
                errorRowNum = rowIndex;
                // Setting rowIndex to Count stops the outer loop after the inner break, so only
                // the first missing cell is reported, e.g. "Orders - Quantity" with its row index
                // kept for the suffix.
                rowIndex = TableRows.Count; // End for loop
                break;
              }
            }
          }
        }
      }

      // Not valuable to check if main validation is already found (no point to show 2 validation errors at once) or if he's not a type that requires validation
      if (errorMessage == null && (IsRequiredByExpression || Type == FormFieldType.Table || Type == FormFieldType.CreditCardDetails)) {
        switch (Type) {
          case FormFieldType.SequentialNumber: {
            // The placeholder text for a sequential number not yet fetched counts as empty.
            if (string.IsNullOrWhiteSpace(Value) || Value.Equals(Strings.NewSequentialNumber)) {
              errorMessage = string.Format(Strings.FieldIsRequired, Label);
            }
          }
            break;
          case FormFieldType.TextBox:
          case FormFieldType.DateTime: {
            // A DateTime value shorter than 12 characters lacks date or time, e.g. "05032024"
            // alone fails.
            if (string.IsNullOrWhiteSpace(Value) || (Type == FormFieldType.DateTime && Value?.Length < 12)) {
              errorMessage = string.Format(Strings.FieldIsRequired, Label);
            }
          }
            break;
          case FormFieldType.Barcode: {
            // A multi-scan barcode is empty when the computed count text shows zero items.
            if ((IsMultiScan == false && string.IsNullOrWhiteSpace(Value)) || (IsMultiScan == true && string.Equals(NumOfItemsString, "0 " + Strings.ItemsScanned))) {
              errorMessage = string.Format(Strings.FieldIsRequired, Label);
            }
          }
            break;
          case FormFieldType.Number:
          case FormFieldType.CurrentLocation:
          case FormFieldType.LinkedSelectionBoxes:
          case FormFieldType.Locations: {
            // The ScanBarcode placeholder counts as no value.
            if (string.IsNullOrWhiteSpace(Value) || Value.Equals(Strings.ScanBarcode)) {
              errorMessage = string.Format(Strings.FieldIsRequired, Label);
            }
          }
            break;
          case FormFieldType.ComboBox: {
            switch (SubTypeAsEnum)
            {
              case FormFieldSubType.ComboBoxSubType_Normal:
                if (CheckFlags(FormFieldFlags.MultiSelection)) {
                  // Multi-select combo boxes keep the choice in ValueBehind, while single-select
                  // normal ones keep it in Value; both treat the "select value" prompt as empty.
                  if (string.IsNullOrEmpty(ValueBehind) || ValueBehind.Equals(Strings.SelectValue)) {
                    errorMessage = string.Format(Strings.FieldIsRequired, Label);
                  }
                } else {
                  if (string.IsNullOrEmpty(Value) || Value.Equals(Strings.SelectValue))
                  {
                    errorMessage = string.Format(Strings.FieldIsRequired, Label);
                  }
                }
                break;
              case FormFieldSubType.ComboBoxSubType_Employees:
              case FormFieldSubType.ComboBoxSubType_Tasks:
                if ((string.IsNullOrEmpty(ValueBehind) || ValueBehind.Equals(Strings.SelectValue)))
                {
                  errorMessage = string.Format(Strings.FieldIsRequired, Label);
                }
                break;
              default:
                    if (string.IsNullOrEmpty(Value) || Value.Equals(Strings.SelectValue))
                    {
                        errorMessage = string.Format(Strings.FieldIsRequired, Label);
                    }
                    break;
                }
            }
            break;
          case FormFieldType.RadioButtons: {
              if (string.IsNullOrEmpty(Value) || Value.Equals(Strings.SelectValue))
              {
                    errorMessage = string.Format(Strings.FieldIsRequired, Label);
              }
          }
            break;

          case FormFieldType.CreditCardDetails: {
            // On credit card fields the subtype chooses the holder-ID rule: digits-only runs the
            // MyUtils ID check, and the e-mail subtype only requires a non-blank ID.
            if (SubTypeAsEnum == FormFieldSubType.TextboxSubType_DigitsOnly && !MyUtils.IsValidIsraeliID(CreditCardHolderIDNumber))
              errorMessage = String.Format(Strings.InvalidIlId, Label);

            // Check card holder id number - could be only email textbox (fails when chosen digits only)
            if (SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email && string.IsNullOrWhiteSpace(CreditCardHolderIDNumber))
              errorMessage = string.Format(Strings.FieldIsRequired, Label);
          }
            break;
          case FormFieldType.Signature:
          case FormFieldType.Pictures:
          case FormFieldType.PictureWithAutomaticRecognition:
          case FormFieldType.FileSelection:
          case FormFieldType.SinglePicture:
          case FormFieldType.Video: {
            // With a tableRowNum, at least one file must be tagged with that row; otherwise any
            // file satisfies the check.
            if (Files == null || Files.Count == 0 ||
                (tableRowNum != -1 && Files.Exists(tff => tff.TableRowNum == tableRowNum) == false))
              errorMessage = string.Format(Strings.FieldIsRequired, Label);

            // Extra - PictureWithAutomaticRecognition expired document
            if (Type == FormFieldType.PictureWithAutomaticRecognition &&
                string.Equals(Value, "0") && DocumentRecognitionItems != null && DocumentRecognitionItems.ContainsKey("ExpirationDate")) {
              // A recognised document with Value "0" and an ExpirationDate item fails when that
              // date is not valid ddMMyyyy or is before today.
              var validDate = DateTime.TryParseExact(DocumentRecognitionItems["ExpirationDate"], "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime itemDate);
              if (!validDate || itemDate.Date < DateTime.Now.Date) {
                errorMessage = string.Format(Strings.ExpirationDateHasExpired, Label);
              }
            }
          }
            break;
          case FormFieldType.Table: {
            // A required table with only its header row (Count 1) or no rows at all is empty.
            if (IsRequiredByExpression && (TableRows == null || TableRows.Count == 1)) {
              errorMessage = string.Format(Strings.FieldIsRequired, Label);
            } else {
              var currErrorMessage = "";
              var rowNum = 0;
              
              // Row 0 is the header and is skipped. Each cell of a data row is validated against
              // the screen's fields plus that row's cells, so expressions can refer to both;
              // rowNum - 1 is passed as the 0-based data row number.
              TableRows?.ForEachStoppable(row => {
                if (rowNum > 0) {
                  // Only first add the formFieldsToSend and then replace them with the row columns because we want to validate visibility expressions based on main screen fields and on the current row.
                  row.ForEachStoppable(ff => {
                    List<FormFieldToSend> ffts = new List<FormFieldToSend>(formFields);
                    ffts.AddRange(row);
                    if (!ff.IsValidFormField(out var errMsg, task, ffts, rowNum - 1)) {
                      currErrorMessage = errMsg;
                    };
                    return string.IsNullOrEmpty(currErrorMessage);
                  });
                }
                rowNum++;
                return string.IsNullOrEmpty(currErrorMessage);
              }
              );
              // rowNum is incremented after each row, so when the walk ends right after the
              // failing row rowNum - 1 is that row's 1-based number: a failure in the first data
              // row leaves rowNum at 2 and prints "(1)".
              errorMessage = String.IsNullOrEmpty(currErrorMessage) ? null : string.Format("{0} ({1}) - {2}", Label, rowNum - 1, currErrorMessage);
            }
          }
            break;
          case FormFieldType.ExternalInterfaces:
          case FormFieldType.WebServiceCall: {
            // Service and external-interface fields pass once they have a ValueBehind or have been
            // clicked.
            if (string.IsNullOrEmpty(ValueBehind) && !Clicked)
              errorMessage = string.Format(Strings.FieldIsRequired, Label);
          }
            break;
          case FormFieldType.CheckBox: {
            // Only "1", as written by IsToggled, counts as checked.
            if (!String.Equals(Value, "1")) errorMessage = string.Format(Strings.FieldIsRequired, Label);
          }
            break;
        }
      }

      // Format and range checks run only when nothing failed earlier; most of them skip empty
      // values.
      if (errorMessage == null) {
        switch (Type) {
          case FormFieldType.TextBox:
          case FormFieldType.Barcode: {
            // With both bounds set a length outside them gives the "between" message, e.g.
            // MinLength 3, MaxLength 5 and "ab"; otherwise each single bound is checked on its
            // own.
            if (!string.IsNullOrEmpty(Value) && MinLength != null && MaxLength != null &&
                (Value.Length < MinLength || Value.Length > MaxLength)) {
              errorMessage = string.Format(Strings.FieldLengthBetween, Label, MinLength, MaxLength);
            } else if (!string.IsNullOrEmpty(Value) && MinLength != null && Value.Length < MinLength) {
              errorMessage = string.Format(Strings.FieldLengthMoreThan, Label, MinLength);
            } else if (!string.IsNullOrEmpty(Value) && MaxLength != null && Value.Length > MaxLength) {
              errorMessage = string.Format(Strings.FieldLengthLessThan, Label, MaxLength);
            }
            if (errorMessage == null && !string.IsNullOrEmpty(ValidationExpression)) {
              if (ValidationExpression.StartsWith("Regex", StringComparison.OrdinalIgnoreCase)) {
                if (!string.IsNullOrEmpty(Value)) {
                  // The pattern is taken from after the first double quote up to two characters
                  // before the end, e.g. Regex("^\d+$") gives ^\d+$ once the closing quote and
                  // parenthesis are cut.
                  var indexStart = ValidationExpression.IndexOf("\"", StringComparison.Ordinal) + "\"".Length;
                  var regexFormat = ValidationExpression.Substring(indexStart, ValidationExpression.Length - indexStart - 2);
                  if (!MyUtils.RegexIsMatch(Value, regexFormat)) {
                    errorMessage = string.Format(Strings.ValueIsNotValid, Label);
                  }
                }
              } else if (ValidationExpression.Equals("[ValidateILID]")) {
                if (!MyUtils.IsValidIsraeliID(Value)) {
                  errorMessage = string.Format(Strings.InvalidIlId, Label);
                }
              } else {
                // Any other validation expression is evaluated against the current field values,
                // and a false result produces the error text.
                errorMessage = GetValidationExpressionErrorMessage(ValidationExpression, task, formFields);
              }
            }

            if (string.IsNullOrEmpty(errorMessage) && !string.IsNullOrEmpty(InputMask)) {
              // Multi-scan fields check every scanned item against the mask and stop at the first
              // failure; a line break inside an item also fails.
              if(IsMultiScan) {
                  foreach (var item in BarcodeItems ?? new List<string>()) {
                      if (!MyUtils.IsStringMatchMask(item, InputMask) || item.IndexOfAny(new[] { '\r', '\n' }) != -1) {
                          errorMessage = string.Format(Strings.ValueIsNotValid, Label);
                          break;
                      }
                  }
              } else if(!string.IsNullOrEmpty(Value)) {
                  if (!MyUtils.IsStringMatchMask(Value, InputMask) || Value.IndexOfAny(new[] { '\r', '\n' }) != -1) {
                      errorMessage = string.Format(Strings.ValueIsNotValid, Label);
                  }
              }
            }

            if (SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email && !string.IsNullOrEmpty(Value))
            {
                var items = Value.Split(';');
                foreach (var item in items)
                    if (!MyUtils.IsValidEmail(item))
                        errorMessage = string.Format(Strings.EmailAddressIsNotValid, Label);
            }
          }
            break;
          case FormFieldType.Number: {
            if (!string.IsNullOrEmpty(Value)) {
              // If the value of number type can't parse to double.
              if (!double.TryParse(Value, out var itemNumber)) {
                errorMessage = string.Format(Strings.FieldValueNotValid, Label);
              }

              // The checks run one after another and each match overwrites the message, so the
              // last one decides: with bounds 1 to 10 and value 0, "between" is replaced by
              // "greater than".
              if (MinValueNumber != null && MaxValueNumber != null &&
                  (itemNumber < MinValueNumber || itemNumber > MaxValueNumber)) {
                errorMessage = string.Format(Strings.FieldValueBetween, Label, MinValueNumber, MaxValueNumber);
              }
              if (MinValueNumber != null && itemNumber < MinValueNumber) {
                errorMessage = string.Format(Strings.FieldValueGreaterThan, Label, MinValueNumber);
              }
              if (MaxValueNumber != null && itemNumber > MaxValueNumber) {
                errorMessage = string.Format(Strings.FieldValueLowerThan, Label, MaxValueNumber);
              }
            }

            // Validation Expression
            if (errorMessage == null && !string.IsNullOrEmpty(ValidationExpression)) {
              errorMessage = GetValidationExpressionErrorMessage(ValidationExpression, task, formFields);
            }
          }
            break;
          case FormFieldType.DateTime: {
            // If value is not null or empty try to convert to DateTime.
            var itemDate = ParseDateTimeValue();

            if (itemDate != null) {
              // We need time for validation only for date time type
              if (MinValueDate != null && MaxValueDate != null) {
                // The subtype sets the precision: Time compares only the time of day, Date only
                // the calendar day and DateTime the full value. A time-only value parsed from
                // "HHmm" gets today's date, which the Time comparison ignores.
                switch (SubTypeAsEnum) {
                  case FormFieldSubType.DateTimeSubType_Time:
                    if (itemDate?.TimeOfDay < MinValueDate.Value.TimeOfDay || itemDate?.TimeOfDay > MaxValueDate.Value.TimeOfDay) {
                      errorMessage = string.Format(Strings.DateBetween, Label, MinValueDate.Value.TimeOfDay, MaxValueDate.Value.TimeOfDay);
                    }
                    break;
                  case FormFieldSubType.DateTimeSubType_Date:
                    if (itemDate?.Date < MinValueDate.Value.Date || itemDate?.Date > MaxValueDate.Value.Date) {
                      errorMessage = string.Format(Strings.DateBetween, Label, MinValueDate.Value.Date, MaxValueDate.Value.Date);
                    }
                    break;
                  case FormFieldSubType.DateTimeSubType_DateTime:
                    if (itemDate < MinValueDate || itemDate > MaxValueDate) {
                      errorMessage = string.Format(Strings.DateBetween, Label, MinValueDate, MaxValueDate);
                    }
                    break;
                }
              }

              // Check MinValueDate.
              if (MinValueDate != null) {
                switch (SubTypeAsEnum) {
                  case FormFieldSubType.DateTimeSubType_Time:
                    if (itemDate?.TimeOfDay < MinValueDate.Value.TimeOfDay) {
                      errorMessage = string.Format(Strings.DateGreaterThan, Label, MinValueDate.Value.TimeOfDay);
                    }
                    break;
                  case FormFieldSubType.DateTimeSubType_Date:
                    if (itemDate?.Date < MinValueDate.Value.Date) {
                      errorMessage = string.Format(Strings.DateGreaterThan, Label, MinValueDate.Value.Date);
                    }
                    break;
                  case FormFieldSubType.DateTimeSubType_DateTime:
                    if (itemDate < MinValueDate) {
                      errorMessage = string.Format(Strings.DateGreaterThan, Label, MinValueDate);
                    }
                    break;
                }
              }

              // Check MaxValueDate.
              if (MaxValueDate != null) {
                switch (SubTypeAsEnum) {
                  case FormFieldSubType.DateTimeSubType_Time:
                    if (itemDate?.TimeOfDay > MaxValueDate.Value.TimeOfDay) {
                      errorMessage = string.Format(Strings.DateLowerThan, Label, MaxValueDate.Value.TimeOfDay);
                    }
                    break;
                  case FormFieldSubType.DateTimeSubType_Date:
                    if (itemDate?.Date > MaxValueDate.Value.Date) {
                      errorMessage = string.Format(Strings.DateLowerThan, Label, MaxValueDate.Value.Date);
                    }
                    break;
                  case FormFieldSubType.DateTimeSubType_DateTime:
                    if (itemDate > MaxValueDate) {
                      errorMessage = string.Format(Strings.DateLowerThan, Label, MaxValueDate);
                    }
                    break;
                }
              }
            }

            // Validation Expression
            if (errorMessage == null && !string.IsNullOrEmpty(ValidationExpression)) {
              errorMessage = GetValidationExpressionErrorMessage(ValidationExpression, task, formFields);
            }
          }
            break;
          case FormFieldType.ComboBox:
          case FormFieldType.PictureWithAutomaticRecognition: {
            // Validation Expression
            if (!string.IsNullOrEmpty(ValidationExpression)) {
              errorMessage = GetValidationExpressionErrorMessage(ValidationExpression, task, formFields);
            }
          }
            break;
          case FormFieldType.Pictures: {
            if (MinLength != null && MaxLength != null) {
              // With no file list, only a positive MinLength fails; otherwise the number of files
              // must lie within the bounds.
              if (Files == null ? MinLength > 0 : (Files.Count < MinLength || Files.Count > MaxLength)) {
                errorMessage = string.Format(Strings.PicturesNumBetween, Label, MinLength, MaxLength);
              }
            } else if (MinLength != null) {
              if (Files == null ? MinLength > 0 : Files.Count < MinLength) {
                errorMessage = string.Format(Strings.PicturesNumMoreThan, Label, MinLength);
              }
            } else if (MaxLength != null && Files != null && Files.Count > MaxLength) {
              errorMessage = string.Format(Strings.PicturesNumLessThan, Label, MaxLength);
            }
          }
            break;
          case FormFieldType.Locations: {
            if (string.IsNullOrEmpty(Value) == false) {
              // Valuse counts from 2 since the first value is always empty '\n'
              var newValueNumber = Value.Split("\n").Length - 1;
              if (MinLength != null && MaxLength != null &&
                  (newValueNumber < MinLength || newValueNumber > MaxLength)) {
                errorMessage = string.Format(Strings.FieldValueBetween, Label, MinLength, MaxLength);
              } else if (MinLength != null && newValueNumber < MinLength) {
                errorMessage = string.Format(Strings.FieldValueGreaterThan, Label, MinLength);
              } else if (MaxLength != null && newValueNumber > MaxLength) {
                errorMessage = string.Format(Strings.FieldValueLowerThan, Label, MaxLength);
              }
            }
          }
            break;
          case FormFieldType.Table: {
            // 0 - valid if TableRows.Count is 1
            if (TableRows == null)
              return true;

            int? minLengthIntExp = MinLength;
            int? maxLengthIntExp = MaxLength;
            if (!string.IsNullOrEmpty(MinLengthExpression))
              minLengthIntExp = short.TryParse(CalcFormula("{" + MinLengthExpression + "}", formFields, null, null), out var x1) ? x1 : (short?)null;
            if (!string.IsNullOrEmpty(MaxLengthExpression))
              maxLengthIntExp = short.TryParse(CalcFormula("{" + MaxLengthExpression + "}", formFields, null, null), out var x2) ? x2 : (short?)null;

            // Expressions take priority over min max
            if (minLengthIntExp.HasValue && maxLengthIntExp.HasValue && (TableRows.Count - 1 < minLengthIntExp || TableRows.Count - 1 > maxLengthIntExp)) {
              errorMessage = string.Format(Strings.TableFilledRecordsNumBetween, Label, minLengthIntExp, maxLengthIntExp);
            } else if (minLengthIntExp.HasValue && TableRows.Count - 1 < minLengthIntExp) {
              errorMessage = string.Format(Strings.TableFilledRecordssNumMoreThan, Label, minLengthIntExp);
            } else if (maxLengthIntExp.HasValue && TableRows.Count - 1 > maxLengthIntExp) {
              errorMessage = string.Format(Strings.TableFilledRecordsNumLessThan, Label, maxLengthIntExp);
            }
          }
            break;
          case FormFieldType.StaticTable: {
            // Static tables check only a minimum number of filled rows; without MinLength there is
            // nothing to check.
            if (MinLength == null) break;

            var filledRecords = GetNumOfStaticRowsFilled();
            if (filledRecords < MinLength) {
              errorMessage = string.Format(Strings.TableFilledRecordssNumMoreThan, Label, MinLength);
            }
          }
            break;
          case FormFieldType.ExternalInterfaces:
          case FormFieldType.WebServiceCall:
            // Service fields are checked only by their validation expression.
            if (string.IsNullOrEmpty(ValidationExpression) == false) {
              errorMessage = GetValidationExpressionErrorMessage(ValidationExpression, task, formFields);
            }
            break;
        }
      }

      // The message gains a 1-based row number. A row found by the cell scan uses its index (a
      // Table's first data row is 1, a static table's is 0 plus one); otherwise CurrentRowNum is
      // used, plus one for both kinds, e.g. CurrentRowNum 0 prints row 1.
      if (errorMessage != null && isFromTable) {
        if (errorRowNum == -1) {
          errorRowNum = isStaticTable ? CurrentRowNum : CurrentRowNum + 1;
        }
        errorMessage = errorMessage + string.Format(Strings.InTableRow, (!isStaticTable ? errorRowNum : errorRowNum + 1));
      }

      return errorMessage == null;
    }

    /// <summary>
    /// Converts the stored Value back to a DateTime by its length: 4 characters are a time, 8 a
    /// date and 12 both. Other lengths give null, and a parse error is logged and also gives null.
    /// </summary>
    private DateTime? ParseDateTimeValue() {
      DateTime? itemDate = null;
      if (string.IsNullOrEmpty(Value) == false) {
        try {
          switch (Value.Length) {
            case 4:
              itemDate = DateTime.ParseExact(Value, "HHmm", CultureInfo.InvariantCulture);
              break;
            case 8:
              itemDate = DateTime.ParseExact(Value, "ddMMyyyy", CultureInfo.InvariantCulture);
              break;
            case 12:
              itemDate = DateTime.ParseExact(Value, "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
              break;
          }
        } catch (FormatException e) {
          Logger.GetLogger().Error(e, e.Message);
        } catch (ArgumentNullException e) {
          Logger.GetLogger().Error(e, e.Message);
        }
      }

      return itemDate;
    }

    /// <summary>
    /// Evaluates a validation expression and returns the ValueIsNotValid message when it is false,
    /// CantEvaluateExpression when it cannot be processed, or null when it passes. Field IDs are
    /// mapped to ValueBehind when set, else Value, and the first field with an ID keeps its entry.
    /// </summary>
    private string GetValidationExpressionErrorMessage(string validExp, EldaVio.Shared.DataModels.DatabaseTables.Task task, List<FormFieldToSend> formFields) {
      string errorMessage = null;
      var itemsValue = new Dictionary<string, string>();
      var emptyValues = new HashSet<string>();
      var currCultureIsDotSeparator = String.Equals(CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator, ",");
      foreach (var formField in formFields) {
        var currId = formField.ID;
        var currValue = !String.IsNullOrEmpty(formField.ValueBehind) ? formField.ValueBehind : formField.Value;
        if (!string.IsNullOrEmpty(currId)) {
          if (!string.IsNullOrEmpty(currValue)) {
            // With Config.IsIec set, IDs that never have a value are mapped to empty text so their
            // references are removed; an ID that has a value on any field keeps that value.
            if (Config.IsIec) {
              emptyValues.Remove(currId);
            }
            // Number values in comma cultures get a dot when they parse as decimals, matching the
            // conversion in ReplaceMatchCollection.
            if (formField.Type == FormFieldType.Number && currCultureIsDotSeparator &&
                currValue.IndexOf(",") != -1 && double.TryParse(currValue, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out var _)) {
              itemsValue.TryAdd(currId, currValue.Replace(",", "."));
            } else 
              itemsValue.TryAdd(currId, currValue);
          } else if (Config.IsIec) {
            emptyValues.Add(currId);
          }
        }
      }

      if (Config.IsIec) {
        foreach (var add in emptyValues) {
          itemsValue.TryAdd(add, string.Empty);
        }
      }

      try {
        // With a task, its tokens are expanded in the given expression; without one, the field's
        // own ValidationExpression is used.
        string exp = task != null ? task.GetStringByToken(validExp, formFields) : this.ValidationExpression;
        exp = MyUtils.ReplaceStrings(exp, itemsValue);

        //Check for Recognition functions with specific field type
        if(exp.IndexOf(".Recognition_", StringComparison.OrdinalIgnoreCase) >= 0) {
          string currentExpression = exp;
          const int recognitionTagOpenPosition = 1;
          const int recognitionTagClosePosition = -1;
          int openPos = currentExpression.IndexOf("[") + recognitionTagOpenPosition;
          int closePos = currentExpression.IndexOf(".") + recognitionTagClosePosition;        
          int openCloseBracketsPos = currentExpression.IndexOf("]") + recognitionTagClosePosition;
          var fieldId = currentExpression.Substring(openPos, closePos - openPos + 1);
          var originFormField = formFields.Find((f) => f.ID == fieldId);
          string recognizedField = currentExpression.Substring(openPos, openCloseBracketsPos - openPos + 1);
          string recognizeValue = MyUtils.GetRecognitionString("[" + recognizedField + "]", originFormField);
          exp = currentExpression.Replace("[" + recognizedField + "]", recognizeValue);
        }
                       

        // The function names here are matched in upper case, unlike the lower-case names in
        // CalcIsSatisfied; each ends at the first ')' after its name, and LEN(abc) becomes 3.
        while (exp.Contains("LEN(")) {
          var indexStart = exp.IndexOf("LEN(", StringComparison.Ordinal);
          var indexEnd = exp.IndexOf(")", indexStart, StringComparison.Ordinal);
          var lenToken = exp.Substring(indexStart + "LEN(".Length, indexEnd - (indexStart + "LEN(".Length));
          var calcedLen = lenToken.Length;
          exp = exp.Substring(0, indexStart) + calcedLen + exp.Substring(indexEnd + 1);
        }

        while (exp.Contains("EQUALS(")) {
          var indexStart = exp.IndexOf("EQUALS(", StringComparison.Ordinal);
          var indexEnd = exp.IndexOf(")", indexStart, StringComparison.Ordinal);
          var equalsToken = exp.Substring(indexStart + "EQUALS(".Length, indexEnd - (indexStart + "EQUALS(".Length));
          var values = equalsToken.Split(',');
          // EQUALS compares its first two arguments ordinally and case-sensitively.
          var calcedEqual = values[0].Equals(values[1]) ? "1=1" : "1=0";
          exp = exp.Substring(0, indexStart) + calcedEqual + exp.Substring(indexEnd + 1);
        }

        // IsDateExpired(value)
        while (exp.Contains("ISDATEEXPIRED(")) {
          var indexStart = exp.IndexOf("ISDATEEXPIRED(", StringComparison.Ordinal);
          var indexEnd = exp.IndexOf(")", indexStart, StringComparison.Ordinal);
          var itemToken = exp.Substring(indexStart + "ISDATEEXPIRED(".Length, indexEnd - (indexStart + "ISDATEEXPIRED(".Length));
          // Only the first 8 characters are read as ddMMyyyy. A valid date from today on becomes
          // "1=0" (not expired); an invalid or past date becomes "1=1", e.g. "01012020" counts as
          // expired.
          if (itemToken.Length > 8) {
            itemToken = itemToken.Substring(0, 8);
          }
          DateTime itemDate = new DateTime();
          var validDate = DateTime.TryParseExact(itemToken, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out itemDate);
          var calcedExpired = (validDate && !(itemDate.Date < DateTime.Now.Date)) ? "1=0" : "1=1";
          exp = exp.Substring(0, indexStart) + (calcedExpired) + exp.Substring(indexEnd + 1);
        }

        // ILIDVerification(ID.Value)
        while (exp.Contains("ILIDVerification(")) {
          var indexStart = exp.IndexOf("ILIDVerification(", StringComparison.Ordinal);
          var indexEnd = exp.IndexOf(")", indexStart, StringComparison.Ordinal);
          var indexReplaceLength = (indexEnd - (indexStart + "ILIDVerification(".Length));
          var woIsraelPrefixIdValue = exp.Substring(indexStart + "ILIDVerification(".Length, indexReplaceLength);
          // The argument is replaced by the boolean result of IsValidILID, written as "1=1" or
          // "1=0"; CCVerification below works the same way with IsValidCreditCardNumber.
          var ilIDVerificationResult = IsValidILID(woIsraelPrefixIdValue) ? "1=1" : "1=0";
          exp = exp.Substring(0, indexStart) + ilIDVerificationResult + exp.Substring(indexEnd + 1);
        }

        // CCVerification(ID.Value)
        while (exp.Contains("CCVerification(")) {
          var indexStart = exp.IndexOf("CCVerification(", StringComparison.Ordinal);
          var indexEnd = exp.IndexOf(")", indexStart, StringComparison.Ordinal);
          var indexReplaceLength = (indexEnd - (indexStart + "CCVerification(".Length));
          var creditCardNumber = exp.Substring(indexStart + "CCVerification(".Length, indexReplaceLength);
          var ccVerificationResult = IsValidCreditCardNumber(creditCardNumber) ? "1=1" : "1=0";
          exp = exp.Substring(0, indexStart) + ccVerificationResult + exp.Substring(indexEnd + 1);
        }

        bool expVerification; // True or False
        try {
          // Upper-case IF( is written in lower case before the final boolean evaluation; an
          // evaluation error counts as false.
          if (exp.Contains("IF(")) {
            exp = exp.Replace("IF(", "if(");
          }
          expVerification = exp.EvaluateExpressionBool();  // True or False  
        } catch (Exception) {
          expVerification = false;
        }


        if (expVerification == false) {
          errorMessage = string.Format(Strings.ValueIsNotValid, Label);
        }
      } catch (Exception) {
        // An error anywhere in the steps above reports that the raw expression could not be
        // evaluated rather than that the value is invalid.
        errorMessage = string.Format(Strings.CantEvaluateExpression, validExp);
      }

      return errorMessage;
    }

    private bool IsValidILID(string id) {
      return true;
    }

    private bool IsValidCreditCardNumber(string creditCardNumber) {
      return true;
    }

    public string GetStringByTokenId(string tokenId, Dictionary<string, string> tokens) {
      // An ID that is not in the map is returned unchanged, e.g. "[x]" stays "[x]".
      return tokens.ContainsKey(tokenId) ? tokens[tokenId] : tokenId;
    }

    /// <summary>
    /// Empties a table while keeping its header: every file on every cell of the data rows is
    /// deleted through the resolved IFilesService, then rows 1 to the end are removed. A table with
    /// only the header is left alone.
    /// </summary>
    private void DeleteTableRows(FormFieldToSend tableField)
    {
      if (tableField.TableRows.Count > 1) {
        var filesService = IOCContainer.Container.Resolve<IFilesService>();

        for (var i = 1; i < tableField.TableRows.Count; i++) {
          tableField.TableRows[i].ForEach(ffts => {
            ffts.Files?.ForEach(file => {
              filesService.Delete(file);
            });
          });
        }

        tableField.TableRows.RemoveRange(1, tableField.TableRows.Count - 1);
        // Resetting the row text also raises the IsShowTableDeleteButton notification, so the
        // delete button hides.
        tableField.NumOfRowsString = "0 " + Strings.RowsFilled;
      }
    }
  }
}
