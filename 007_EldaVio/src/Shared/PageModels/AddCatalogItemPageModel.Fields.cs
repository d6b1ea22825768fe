using System;
using System.Collections.Generic;
using System.Linq;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;

namespace EldaVio.Shared.PageModels
{
    public partial class AddCatalogItemPageModel
    {
        /// <summary>
        /// The fields of the item: its name, description, price and stock are shown; quantity,
        /// discount, total price, notes and serial number are entered. A task's item adds its own
        /// limits and data.
        /// </summary>
        private List<FormField> GetAddCatalogItemFields()
        {
            var fields = new List<FormField>
            {
                new FormField { Type = FormFieldType.Label, ID = nameof(AddCatalogItemFields.NameAndCatalogNumber), Label = $"{_catalogItem.Name} - {_catalogItem.CatalogNumber}" },
            };
            if (!string.IsNullOrEmpty(_catalogItem.Description))
            {
                fields.Add(new FormField { Type = FormFieldType.Label, ID = nameof(AddCatalogItemFields.Description), Label = _catalogItem.Description });
            }
            fields.Add(new FormField { Type = FormFieldType.Label, ID = nameof(AddCatalogItemFields.Price), Label = $"{Strings.Price}: {MyUtils.DoubleToStringFormat(_catalogItem.Price)}" });
            fields.Add(new FormField { Type = FormFieldType.Number, ID = nameof(AddCatalogItemFields.Quantity), Label = Strings.Quantity, Flags = FormFieldFlags.Required, InitialValueNumber = _catalogItem.DefaultQuantity });

            // A discount is entered only where the item and the configuration allow one.
            var discountAllowed = Math.Min(_catalogItem.MaxDiscount, Config.MaxDiscount) > 0;
            fields.Add(new FormField { Type = FormFieldType.Number, ID = nameof(AddCatalogItemFields.Discount), Label = Strings.Discount, Flags = discountAllowed ? 0 : FormFieldFlags.ReadOnly, InitialValueNumber = 0 });
            fields.Add(new FormField { Type = FormFieldType.Number, ID = nameof(AddCatalogItemFields.TotalPrice), Label = Strings.TotalPrice, Flags = discountAllowed ? 0 : FormFieldFlags.ReadOnly, InitialValueNumber = _catalogItem.Price * _catalogItem.DefaultQuantity });
            fields.Add(new FormField { Type = FormFieldType.TextBox, ID = nameof(AddCatalogItemFields.Notes), Label = Strings.Notes });
            fields.Add(new FormField { Type = FormFieldType.Label, ID = nameof(AddCatalogItemFields.GlobalStock), Label = $"{Strings.GlobalStock}: {_catalogItem.UnitsInStock}" });
            if (_task != null)
            {
                fields.Add(new FormField { Type = FormFieldType.Label, ID = nameof(AddCatalogItemFields.PrivateStock), Label = $"{Strings.PrivateStock}: {_catalogItem.UnitsInStockPrivate}" });
            }

            // A serial number is chosen from the item's serial numbers: the text is the number and
            // the value its Guid, which the list page hands back as the field's Value.
            if (_catalogItem.SerialNumbers != null && _catalogItem.SerialNumbers.Any())
            {
                fields.Add(new FormField
                {
                    Type = FormFieldType.ComboBox,
                    SubType = (int)FormFieldSubType.ComboboxSubType_AutoCompleteTextbox,
                    ID = nameof(AddCatalogItemFields.SerialNumber),
                    Label = Strings.SerialNumber,
                    Items = string.Join("\n", _catalogItem.SerialNumbers.Select(sn => sn.SN)),
                    Values = string.Join("\n", _catalogItem.SerialNumbers.Select(sn => sn.Guid.ToString())),
                });
            }

            if (taskItem != null)
            {
                AddTaskItemFields(ref fields);
            }
            return fields;
        }

        /// <summary>
        /// The reverse of CalculateTotalPrice: a total price entered sets the discount that gives
        /// it. Example: price 40 and quantity 3 with total 90 gives a discount of 25.
        /// </summary>
        private void CalculateDiscount(string fieldEditId)
        {
            var quantityField = FormFieldsToSend.ToList().Find(field => string.Equals(field.ID, nameof(AddCatalogItemFields.Quantity)));
            var discountField = FormFieldsToSend.ToList().Find(field => string.Equals(field.ID, nameof(AddCatalogItemFields.Discount)));
            var totalPriceField = FormFieldsToSend.ToList().Find(field => string.Equals(field.ID, nameof(AddCatalogItemFields.TotalPrice)));
            if (quantityField == null || discountField == null || totalPriceField == null)
            {
                return;
            }

            if (double.TryParse(string.IsNullOrEmpty(totalPriceField.Value) ? "0" : totalPriceField.Value, out double totalPrice) &&
                double.TryParse(string.IsNullOrEmpty(quantityField.Value) ? "0" : quantityField.Value, out double quantity) &&
                _catalogItem.Price * quantity != 0)
            {
                discountField.Value = ((1 - totalPrice / (_catalogItem.Price * quantity)) * 100).ToString("0.##");
            }
        }
    }
}
