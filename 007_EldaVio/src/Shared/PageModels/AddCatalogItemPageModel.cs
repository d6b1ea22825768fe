/*
 * Backs a page for adding or editing a catalog item line. The constructor builds a fixed set of
 * form fields (quantity, discount, total price and others) and, when a task is given, the fields
 * of a form linked to the item's category. Each field goes into FormFieldsToSend and into
 * FormFieldsList.FormFields, and linked fields also go into _catalogItem.LinkedFormFieldsToSend.
 * Editing quantity or discount recalculates the total price. OnAddClick either writes the chosen
 * item back into a caller's field, or validates the input, copies the parsed values onto
 * _catalogItem, and adds the item to the task.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Xamarin.Forms;
using EldaVio.Globals;
using EldaVio.Pages.Cells.FormFields;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Interfaces;
using EldaVio.Shared.Services;
using FormField = EldaVio.Shared.DataModels.DatabaseTables.Forms.FormField;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.PageModels
{
    public partial class AddCatalogItemPageModel : BasePageModel
    {
        /// <summary>
        /// Passed to every FFTSInit call so that initialised fields can navigate.
        /// </summary>
        private readonly INavigation _navigation;
        /// <summary>
        /// May be null; without a task no linked form is added and OnAddClick adds the item to no
        /// task.
        /// </summary>
        private readonly Task _task;
        /// <summary>
        /// When set, OnAddClick skips validation and only fills this field with the chosen item.
        /// </summary>
        private readonly FormFieldToSend _formFieldToSend;
        private readonly CatalogItem _catalogItem;
        /// <summary>
        /// In OnAddClick, a non-null value makes the task item's Guid the result instead of the
        /// catalog number.
        /// </summary>
        private readonly TaskItem taskItem;
        /// <summary>
        /// Resolved when the object is created, so the IOC container must be built before this page
        /// model.
        /// </summary>
        readonly ICatalogItemsService _catalogItemsService = IOCContainer.Container.Resolve<ICatalogItemsService>();
        private ObservableCollection<FormFieldToSend> _formFieldsToSend;
        private bool _editCatalogItem;
        private ImageSource _icon1;
        private ImageSource _icon2;
        public bool _hasTaskItems;
        /// <summary>
        /// Turns each raw field into a bound field and wires its value-changed callback.
        /// </summary>
        readonly FormFieldDataTemplateSelector _formFieldDataTemplateSelector;

        public ObservableCollection<FormFieldToSend> FormFieldsToSend
        {
            get => _formFieldsToSend;
            set
            {
                // Unchanged values raise no notification.
                if (Equals(_formFieldsToSend, value)) return;
                _formFieldsToSend = value;
                OnPropertyChanged(nameof(FormFieldsToSend));
            }
        }

        public ImageSource Icon1
        {
            get => _icon1;
            set
            {
                if (Equals(_icon1, value)) return;
                _icon1 = value;
                OnPropertyChanged(nameof(Icon1));
            }
        }

        public ImageSource Icon2
        {
            get => _icon2;
            set
            {
                if (Equals(_icon2, value)) return;
                _icon2 = value;
                OnPropertyChanged(nameof(Icon2));
            }
        }

        private FormFieldsListPageX1 _formFieldsList;
        public FormFieldsListPageX1 FormFieldsList { 
            get => _formFieldsList;
            set
            {
                if (Equals(_formFieldsList, value)) return;
                _formFieldsList = value;
                // AllFormFields is derived from this list, so its change is announced too.
                OnPropertyChanged(nameof(AllFormFields));
                OnPropertyChanged(nameof(FormFieldsList));
            }
        }

        /// <summary>
        /// Each read builds a new copy of the list, and it must not be read before the constructor
        /// assigns FormFieldsList.
        /// </summary>
        private List<FormFieldToSend> AllFormFields => FormFieldsList.FormFields.ToList();

        public AddCatalogItemPageModel(INavigation navigation, FormFieldDataTemplateSelector formFieldDataTemplateSelector, CatalogItem catalogItem, TaskItem taskItem, Task task = null,
            FormFieldToSend formFieldToSend = null, bool hasTaskItems = false, bool editCatalogItem = false)
        {
            _navigation = navigation;
            _formFieldDataTemplateSelector = formFieldDataTemplateSelector;
            _task = task;
            _formFieldToSend = formFieldToSend;
            _catalogItem = catalogItem;
            _editCatalogItem = editCatalogItem;
            this.taskItem = taskItem;
            _hasTaskItems = hasTaskItems;
            SetItemIcons();
            _catalogItemsService.GetChild(catalogItem: catalogItem, elementName: "SerialNumbers");

            // Must come before InitAddCatalogItemFields, which adds every field to
            // FormFieldsList.FormFields.
            FormFieldsList = new FormFieldsListPageX1(string.Empty, false);
            InitAddCatalogItemFields();
            // Runs after all fields, linked ones included, exist, so expressions can refer to any
            // of them.
            FormFieldsList.EvaluateVisibilityAndCalcFormulaOnFormFields(AllFormFields, _task, null);
        }

        /// <summary>
        /// Icon1 is always set, with the NoImage file as fallback. Icon2 is set only when
        /// PictureUrl2 is non-empty and otherwise stays null. A string that System.Uri cannot
        /// parse, such as a bare relative path, throws. The catch then shows NoImage and logs a
        /// warning.
        /// </summary>
        private void SetItemIcons()
        {
            if (!String.IsNullOrEmpty(_catalogItem.PictureUrl))
            {
                try
                {
                    Icon1 = ImageSource.FromUri(new System.Uri(_catalogItem.PictureUrl));
                }
                catch (Exception)
                {
                    Icon1 = ImageSource.FromFile(StyleKit.Icons.NoImage);
                    Logger.GetLogger().Warning("Inside AddCatalogItemPageModel.cs SetItemIcons - Encountered a bad URL in URL1 (\"{@URL1}\")", _catalogItem.PictureUrl);
                }
            } else
            {
                Icon1 = ImageSource.FromFile(StyleKit.Icons.NoImage);
            }
            if (!String.IsNullOrEmpty(_catalogItem.PictureUrl2))
            {
                try
                {
                    Icon2 = ImageSource.FromUri(new System.Uri(_catalogItem.PictureUrl2));
                }
                catch (Exception)
                {
                    Icon2 = ImageSource.FromFile(StyleKit.Icons.NoImage);
                    Logger.GetLogger().Warning("Inside AddCatalogItemPageModel.cs SetItemIcons - Encountered a bad URL in URL2 (\"{@URL2}\")", _catalogItem.PictureUrl2);
                }
            }
        }

        /// <summary>
        /// Builds the fixed fields from GetAddCatalogItemFields. In edit mode it preloads Discount
        /// and Quantity from the item, matching IDs case-insensitively. It then works out
        /// visibility, read-only and required state against a snapshot of those fields, and finally
        /// appends the linked form when a task exists.
        /// </summary>
        private void InitAddCatalogItemFields()
        {
            FormFieldsToSend = new ObservableCollection<FormFieldToSend>();

            List<FormField> addCatalogItemFields = GetAddCatalogItemFields();
            foreach (var addCatalogItemField in addCatalogItemFields)
            {
                FormFieldToSend ffts = new FormFieldToSend(addCatalogItemField);
                if (_editCatalogItem)
                {
                    if (string.Equals(ffts.ID, nameof(AddCatalogItemFields.Discount), StringComparison.OrdinalIgnoreCase))
                    {
                        ffts.InitialValueNumber = _catalogItem.Discount;
                    }
                    if (string.Equals(ffts.ID, nameof(AddCatalogItemFields.Quantity), StringComparison.OrdinalIgnoreCase))
                    {
                        ffts.InitialValueNumber = _catalogItem.Quantity;
                    }
                }

                // The value-changed switch matches IDs by exact, case-sensitive text: Quantity and
                // Discount edits recompute the total, and TotalPrice edits go to
                // CalculateDiscount.
                ffts = _formFieldDataTemplateSelector.FFTSInit(ffts, _navigation, valueChangedAction: ffts =>
                {
                    switch (ffts.ID)
                    {
                        case nameof(AddCatalogItemFields.Quantity):
                        case nameof(AddCatalogItemFields.Discount):
                            CalculateTotalPrice(ffts.ID);
                            break;
                        case nameof(AddCatalogItemFields.TotalPrice):
                            CalculateDiscount(ffts.ID);
                            break;
                    }
                    
                });

                FormFieldsToSend.Add(ffts);
                FormFieldsList.FormFields.Add(ffts);
            }
            // A snapshot of the fixed fields is used as the context for evaluating every
            // expression below.
            List<FormFieldToSend> allFormFields = FormFieldsToSend.ToList();
            foreach (var formFieldToSend in FormFieldsToSend)
            {
                // A field without a visibility expression is visible; otherwise the expression
                // decides.
                formFieldToSend.IsVisible = string.IsNullOrEmpty(formFieldToSend.VisibleExpression) || 
                                            !string.IsNullOrEmpty(formFieldToSend.VisibleExpression) &&
                               formFieldToSend.CalcIsSatisfied(allFormFields, _task, formFieldToSend.VisibleExpression);
                // Hidden fields keep whatever read-only and required state they already had.
                if (formFieldToSend.IsVisible)
                {
                    // The ReadOnly flag counts only when there is no ReadOnlyExpression; an
                    // expression, when present, overrides the flag. Required works the same way.
                    formFieldToSend.IsReadOnlyByExpression = formFieldToSend.CheckFlags(FormFieldFlags.ReadOnly) && string.IsNullOrEmpty(formFieldToSend.ReadOnlyExpression) ||
                                                             !string.IsNullOrEmpty(formFieldToSend.ReadOnlyExpression) &&
                                                             formFieldToSend.CalcIsSatisfied(allFormFields, _task, formFieldToSend.ReadOnlyExpression);
                    formFieldToSend.IsRequiredByExpression = formFieldToSend.CheckFlags(FormFieldFlags.Required) && string.IsNullOrEmpty(formFieldToSend.RequiredExpression) ||
                                                             !string.IsNullOrEmpty(formFieldToSend.RequiredExpression) &&
                                                             formFieldToSend.CalcIsSatisfied(allFormFields, _task, formFieldToSend.RequiredExpression);
                }
            }
            // Linked form fields exist only in the context of a task.
            if (_task != null)
            {
                AddFormLink();
            }
        }

        /// <summary>
        /// Looks up the three fields by exact ID and does nothing if any is missing. Empty values
        /// count as 0, and an unparsable value leaves the total untouched. Parsing uses the current
        /// culture. Example: Price 50, quantity 3, discount 10 gives 50 × 3 × 0.9 = 135, shown as
        /// "135".
        /// </summary>
        private void CalculateTotalPrice(String fieldEditId)
        {
            var quantityField = FormFieldsToSend.ToList().Find(field => string.Equals(field.ID, nameof(AddCatalogItemFields.Quantity)));
            var discountField = FormFieldsToSend.ToList().Find(field => string.Equals(field.ID, nameof(AddCatalogItemFields.Discount)));
            var totalPriceField = FormFieldsToSend.ToList().Find(field => string.Equals(field.ID, nameof(AddCatalogItemFields.TotalPrice)));

            if (quantityField != null && discountField != null && totalPriceField != null)
            {
                bool discountParse =
                    Double.TryParse(string.IsNullOrEmpty(discountField.Value) ? "0" : discountField.Value,
                        out double discount);
                bool quantityParse =
                    Double.TryParse(string.IsNullOrEmpty(quantityField.Value) ? "0" : quantityField.Value,
                        out double quantity);
                if (discountParse && quantityParse)
                {
                    // "0.##" keeps at most two decimals and drops trailing zeros. A negative
                    // discount raises the price, for example -10 multiplies by 1.1.
                    totalPriceField.Value = (_catalogItem.Price * quantity * (1 - discount / 100)).ToString("0.##");
                }
            }
        }

        /// <summary>
        /// Appends a separator and read-only label fields describing taskItem. Min, max and default
        /// quantity are always added, while the serial number and Data1 to Data5 are added only
        /// when non-empty. taskItem must not be null.
        /// </summary>
        private void AddTaskItemFields(ref List<FormField> taskItemfields)
        {
            taskItemfields.Add(new FormField { Type = FormFieldType.Separator });
            if (!String.IsNullOrEmpty(taskItem.SerialNumber))
                taskItemfields.Add(new FormField { Type = FormFieldType.Label, Label = $"{Strings.SerialNumber}: {taskItem.SerialNumber}", ID = "SerialNumber" });
            taskItemfields.Add(new FormField { Type = FormFieldType.Label, Label = $"{Strings.MinQuantity}: {taskItem.MinQuantity}", ID = "MinQuantity" });
            taskItemfields.Add(new FormField { Type = FormFieldType.Label, Label = $"{Strings.MaxQuantity}: {taskItem.MaxQuantity}", ID = "MaxQuantity" });
            taskItemfields.Add(new FormField { Type = FormFieldType.Label, Label = $"{Strings.Quantity}: {taskItem.DefaultQuantity}", ID = "DefaultQuantity" });
            if (!String.IsNullOrEmpty(taskItem.Data1))
                taskItemfields.Add(new FormField { Type = FormFieldType.Label, Label = $"{Strings.Data1}: {taskItem.Data1}", ID = "Data1" });
            if (!String.IsNullOrEmpty(taskItem.Data2))
                taskItemfields.Add(new FormField { Type = FormFieldType.Label, Label = $"{Strings.Data2}: {taskItem.Data2}", ID = "Data2" });
            if (!String.IsNullOrEmpty(taskItem.Data3))
                taskItemfields.Add(new FormField { Type = FormFieldType.Label, Label = $"{Strings.Data3}: {taskItem.Data3}", ID = "Data3" });
            if (!String.IsNullOrEmpty(taskItem.Data4))
                taskItemfields.Add(new FormField { Type = FormFieldType.Label, Label = $"{Strings.Data4}: {taskItem.Data4}", ID = "Data4" });
            if (!String.IsNullOrEmpty(taskItem.Data5))
                taskItemfields.Add(new FormField { Type = FormFieldType.Label, Label = $"{Strings.Data5}: {taskItem.Data5}", ID = "Data5" });
        }

        /// <summary>
        /// Fetches the form for the item's category and records its Guid on the item. It replaces
        /// LinkedFormFieldsToSend with a new collection and adds the form's fields in ascending
        /// Order. If there is no form, the item is left untouched.
        /// </summary>
        private void AddFormLink()
        {
            IFormsService formsService = IOCContainer.Container.Resolve<IFormsService>();
            DataModels.DatabaseTables.Forms.Form form = formsService.GetFormForAddCatalogItem(true, _catalogItem.CategoryGuid);
            if (form != null)
            {
                _catalogItem.LinkedFormGuid = form.Guid;
                _catalogItem.LinkedFormFieldsToSend = new ObservableCollection<FormFieldToSend>();

                foreach (var addCatalogItemField in form.FormFields.OrderBy(formField => formField.Order))
                {
                    FormFieldToSend ffts = new FormFieldToSend(addCatalogItemField);

                    // In edit mode the PayingCustomer field starts with the item's stored
                    // PaymentCustomer.
                    if (_editCatalogItem && string.Equals(ffts.ID, "PayingCustomer", StringComparison.OrdinalIgnoreCase))
                    {
                        ffts.Value = _catalogItem.PaymentCustomer;
                    }

                    // No value-changed action is passed, so edits to linked fields never trigger a
                    // price recalculation.
                    ffts = _formFieldDataTemplateSelector.FFTSInit(ffts, _navigation, @catalogItem: _catalogItem, task: _task);

                    FormFieldsToSend.Add(ffts);
                    FormFieldsList.FormFields.Add(ffts);
                    _catalogItem.LinkedFormFieldsToSend.Add(ffts);
                }

                // Expressions on linked fields are evaluated only against the linked form's own
                // fields, not the fixed ones.
                List<FormFieldToSend> allFormFields = _catalogItem.LinkedFormFieldsToSend.ToList();
                foreach (var formFieldToSend in _catalogItem.LinkedFormFieldsToSend)
                {
                    formFieldToSend.IsVisible = string.IsNullOrEmpty(formFieldToSend.VisibleExpression) ||
                                                !string.IsNullOrEmpty(formFieldToSend.VisibleExpression) &&
                                                formFieldToSend.CalcIsSatisfied(allFormFields, _task, formFieldToSend.VisibleExpression);
                    if (formFieldToSend.IsVisible)
                    {
                        formFieldToSend.IsReadOnlyByExpression = formFieldToSend.CheckFlags(FormFieldFlags.ReadOnly) && string.IsNullOrEmpty(formFieldToSend.ReadOnlyExpression) ||
                                                                 !string.IsNullOrEmpty(formFieldToSend.ReadOnlyExpression) &&
                                                                 formFieldToSend.CalcIsSatisfied(allFormFields, _task, formFieldToSend.ReadOnlyExpression);
                        formFieldToSend.IsRequiredByExpression = formFieldToSend.CheckFlags(FormFieldFlags.Required) && string.IsNullOrEmpty(formFieldToSend.RequiredExpression) ||
                                                                 !string.IsNullOrEmpty(formFieldToSend.RequiredExpression) &&
                                                                 formFieldToSend.CalcIsSatisfied(allFormFields, _task, formFieldToSend.RequiredExpression);
                    }
                }
            }
        }

        /// <summary>
        /// Member names serve, through nameof, as the IDs of the fixed fields.
        /// </summary>
        private enum AddCatalogItemFields
        {
            NameAndCatalogNumber,
            Description,
            Price,
            Quantity,
            Discount,
            TotalPrice,
            Notes,
            GlobalStock,
            PrivateStock,
            SerialNumber
        }

        /// <summary>
        /// Returns true when the page may close, and false after showing an alert.
        /// </summary>
        public bool OnAddClick()
        {
            // Pick mode: the caller's field receives the catalog number, or the task item Guid
            // when there is a task item, with the item name as ValueBehind.
            if (_formFieldToSend != null)
            {
                FormFieldsList.ReceiveFormData();
                _formFieldToSend.Value= (taskItem == null ? _catalogItem?.CatalogNumber : taskItem?.Guid.ToString());
                _formFieldToSend.ValueBehind = _catalogItem?.Name;

                return true;
            }

            if (IsValidForm(out var errorMessage))
            {
                FormFieldsList.ReceiveFormData();
                // Lookups use exact ID matches. Quantity, discount, total price and serial number
                // are dereferenced below, so those fields must exist.
                FormFieldToSend quantity = FormFieldsToSend.ToList().Find(ffts => ffts.ID.Equals(nameof(AddCatalogItemFields.Quantity)));
                FormFieldToSend discount = FormFieldsToSend.ToList().Find(ffts => ffts.ID.Equals(nameof(AddCatalogItemFields.Discount)));
                FormFieldToSend totalPrice = FormFieldsToSend.ToList().Find(ffts => ffts.ID.Equals(nameof(AddCatalogItemFields.TotalPrice)));
                FormFieldToSend serialNumber = FormFieldsToSend.ToList().Find(ffts => ffts.ID.Equals(nameof(AddCatalogItemFields.SerialNumber)));
                FormFieldToSend payingCustomerFormField = FormFieldsToSend.ToList().Find(ffts => ffts.ID.Equals("PayingCustomer"));

                double resDouble;
                // These values are saved so that a failed quantity or discount check can restore
                // the item exactly.
                var previousDiscount = _catalogItem.Discount;
                var previousQuantity = _catalogItem.Quantity;
                var previousTotalPrice = _catalogItem.TotalPrice;
                var previousPaymentCustomer = _catalogItem.PaymentCustomer;
                var previousBillable = _catalogItem.Billable;
                try
                {
                    // Empty or unparsable text becomes 0. NumberStyles.Float allows a sign,
                    // decimal point and exponent in the current culture, but no thousands
                    // separators.
                    _catalogItem.Discount = double.TryParse(discount.Value, NumberStyles.Float, CultureInfo.CurrentCulture, out resDouble)
                        ? resDouble
                        : 0;
                }
                catch
                {
                    // ignored
                }

                _catalogItem.Quantity = double.TryParse(quantity.Value, NumberStyles.Float, CultureInfo.CurrentCulture, out resDouble)
                    ? resDouble
                    : 0;

                if (payingCustomerFormField != null)
                {
                    // BillableValues lines line up by index with ItemsParsed. Example: items [A,
                    // B] with BillableValues "0\n1"; choosing B gives index 1, entry "1", so the
                    // item is billable. A value not in the list gives index -1 and makes it not
                    // billable.
                    var billableValues = payingCustomerFormField.BillableValues.Split('\n');
                    var index = payingCustomerFormField.ItemsParsed.ToList().IndexOf(payingCustomerFormField.Value);
                    _catalogItem.PaymentCustomer = payingCustomerFormField.Value;
                    _catalogItem.Billable = index > -1 && billableValues[index] == "1" ? true : false;
                }
                    // Only billable items, or those flagged MustBeBilled, keep the entered total;
                    // all others get a total of 0.
                    if (_catalogItem.Billable || _catalogItem.Flags.HasFlag(CatalogItemFlags.MustBeBilled))
                {
                    _catalogItem.TotalPrice =
                        double.TryParse(totalPrice.Value, NumberStyles.Float, CultureInfo.CurrentCulture, out resDouble)
                            ? resDouble
                            : 0;
                }
                else
                {
                    _catalogItem.TotalPrice = 0;
                }

                //check that the quantity and discount are valid
                if (!IsValidQuantityAndDiscount(out var e))
                {
                    // Rolls back every value changed above, so a rejected entry leaves the item as
                    // it was before the click.
                    _catalogItem.Discount = previousDiscount;
                    _catalogItem.Quantity = previousQuantity;
                    _catalogItem.TotalPrice = previousTotalPrice;
                    _catalogItem.PaymentCustomer = previousPaymentCustomer;
                    _catalogItem.Billable = previousBillable;
                    MyUtils.Alert(e, Strings.Attention, Strings.OK);
                    return false;
                }

                try
                {
                    // Null when the item has no serial numbers or the placeholder is selected. An
                    // empty value yields Guid.Empty. Text that is not a GUID throws inside new
                    // Guid, and the catch leaves the property unassigned.
                    _catalogItem.SelectedSerialNumber = !_catalogItem.SerialNumbers.Any()
                            ? null
                            : serialNumber.Value ==
                              Strings.SelectValue
                                ? null
                                : new SerialNumber(string.IsNullOrEmpty(serialNumber.Value)
                                        ? Guid.Empty
                                        : new Guid(serialNumber.Value),
                                    serialNumber.ValueBehind);
                }
                catch
                {
                    // catalogItem.SelectedSerialNumber is null
                }

                // For example, quantity 2 gives "2 - " followed by the price formatted by
                // DoubleToStringFormat. With a serial number, the price uses default formatting
                // and the SN is appended.
                _catalogItem.DisplayRow3 = _catalogItem.SelectedSerialNumber == null
                    ? string.Format("{0} - {1}", _catalogItem.Quantity,
                        MyUtils.DoubleToStringFormat(_catalogItem.Price))
                    : string.Format("{0} - {1} - {2}", _catalogItem.Quantity, _catalogItem.Price,
                        _catalogItem.SelectedSerialNumber.SN);
                // An edited item is not added again; a new item is added only when a task exists.
                if (!_editCatalogItem)
                {
                    _task?.CatalogItems.Add(_catalogItem);
                }

                return true;
            }
            else
            {
                MyUtils.Alert(errorMessage, Strings.Attention, Strings.OK);
                return false;
            }
        }

        /// <summary>
        /// Stops at the first invalid field and returns its message. Fixed fields are checked
        /// against FormFieldsToSend, which also holds the linked fields. The linked fields are then
        /// checked again, this time against the linked list only.
        /// </summary>
        private bool IsValidForm(out string errorMessage)
        {
            errorMessage = null;
            foreach (var formFieldToSend in FormFieldsToSend)
            {
                if (!formFieldToSend.IsValidFormField(out errorMessage, _task,
                    FormFieldsToSend.ToList()))
                {
                    return false;
                }
            }

            if (_catalogItem.LinkedFormFieldsToSend != null && _catalogItem.LinkedFormFieldsToSend.Count > 0)
            {
                foreach (var formFieldToSend in _catalogItem.LinkedFormFieldsToSend)
                {
                    if (!formFieldToSend.IsValidFormField(out errorMessage, _task,
                        _catalogItem.LinkedFormFieldsToSend.ToList()))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The checks run in order and each failure overwrites the message, so only the last
        /// failing rule is reported. Example: with MaxDiscount 20 and Config.MaxDiscount 15 the
        /// limit is 15. Quantity 12 with max 10 together with discount 18 reports only the discount
        /// range -15 to 15.
        /// </summary>
        private bool IsValidQuantityAndDiscount(out string errorMessage)
        {
            errorMessage = null;
            // The quantity is subject to limitations.
            if (_catalogItem.Quantity > _catalogItem.MaxQuantity ||
                _catalogItem.Quantity < _catalogItem.MinQuantity)
            {
                errorMessage = string.Format(Strings.QuantityBetween, _catalogItem.Name,
                    _catalogItem.MinQuantity, _catalogItem.MaxQuantity);
            }

            // A zero discount always passes, whatever the limits are.
            if (_catalogItem.Discount != 0)
            {
                // The discount can be between CatalogItem.MaxDiscount and Config.MaxDiscount, which is a global configuration.
                if (_catalogItem.Discount < (-1 * Math.Min(_catalogItem.MaxDiscount, Config.MaxDiscount)) ||
                    _catalogItem.Discount > Math.Min(_catalogItem.MaxDiscount, Config.MaxDiscount))
                {
                    errorMessage = string.Format(Strings.EnterDiscountBetween,
                        -1 * Math.Min(_catalogItem.MaxDiscount, Config.MaxDiscount),
                        Math.Min(_catalogItem.MaxDiscount, Config.MaxDiscount));
                }
            }

            // The private-stock check applies only inside a task and when the permission is
            // enabled.
            if (_task != null && Config.CheckPermissions2(Permissions2.PreventNegativePrivateCatalogUnitsInStockWhenSendingEntry) && _catalogItem.Quantity > _catalogItem.UnitsInStockPrivate)
            {
                errorMessage = EldaVio.Globals.Strings.QuantityCantBeGreaterThanTheQuantityInPrivateStock;
            }

            // Valid exactly when no rule set a message.
            return string.IsNullOrEmpty(errorMessage);
        }
    }
}
