/*
 * Resolves bracketed form-field expressions such as "[fieldId.SelectedItem.Name]" to a string.
 * CalcFormFieldExpression takes the text inside the brackets, uses its first dot-separated segment
 * to find a field in the supplied list, and passes the rest to ParseExpression. Each level peels
 * off one segment with PropertyExpression. It then either reads a field property directly or, for
 * combo boxes, looks up the selected catalog item, task item or poi through services resolved from
 * the Autofac container, and descends into the matching per-type method. A missing field, failed
 * lookup or unrecognised segment yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services;

namespace EldaVio.Expressions
{
    class StringTokenContainer
    {
        /// <summary>
        /// Created on first access to Instance; the private constructor makes Instance the only way
        /// to obtain it.
        /// </summary>
        private static StringTokenContainer instance;

        public static StringTokenContainer Instance
        {
            get {
                if (instance == null)
                    instance = new StringTokenContainer();
                return instance;
            }
        }
        private StringTokenContainer ()
        {
        }

		/// <summary>
		/// The first segments that ParseExpression accepts after the field ID.
		/// </summary>
		private const string Value = "Value";
		private const string ValueBehind = "ValueBehind";
		private const string SelectedItem = "SelectedItem";

        public string CalcFormFieldExpression (string expression, ref List<FormFieldToSend> allFormFields)
        {
            string ret = null;

            // Both brackets must be present, otherwise null is returned and no field is looked up.
            if (expression?.Contains('[') == true && expression?.Contains(']') == true)
            {
                // Only the first '[' and the first ']' count, and anything after that ']' is
                // ignored. For "[f1.Value]", startIndex is 1 and the length is 9 - 0 - 1 = 8,
                // giving "f1.Value".
                int startIndex = expression.IndexOf("[") + 1;
                int lenght = expression.IndexOf("]") - expression.IndexOf("[") - 1;
                expression = expression.Substring(startIndex, lenght);

                // The leading segment is the field ID and the remainder becomes the expression, so
                // "f1.Value" yields the field "f1" and the expression "Value".
                PropertyExpression(expression, out string property, out expression);
                var field = GetField(property, ref allFormFields);
                if (field != null)
                    ret = ParseExpression(expression, field, field.Type, field.SubTypeAsEnum);
            }
            return ret;
        }

        /// <summary>
        /// Returns the first field whose ID equals fieldId, or null when none matches.
        /// </summary>
        private FormFieldToSend GetField(string fieldId, ref List<FormFieldToSend> allFormFields)
        {
            return allFormFields.Find(x => string.Equals(x.ID, fieldId));
        }

        public string ParseExpression(string expression, FormFieldToSend field, FormFieldType fieldType, FormFieldSubType fieldSubType)
        {
			string ret = null;
            //select the property of the object to evaluate
			PropertyExpression(expression, out string property, out expression);
			switch (property)
			{
				case Value:
					ret = field.Value;
					break;
				case ValueBehind:
					ret = field.ValueBehind;
					break;
				case SelectedItem:
					// SelectedItem resolves only for ComboBox fields; for any other type the
					// result stays null.
					if (fieldType == FormFieldType.ComboBox)
					{
                        var catalogItemsService = Globals.IOCContainer.Container.Resolve<ICatalogItemsService>();
						switch (fieldSubType)
						{
							case FormFieldSubType.ComboboxSubType_CatalogItem:
								// The field's Value is used directly as the catalog item key.
								var item = catalogItemsService.GetCatalogItem(field.Value);
								if (item != null)
                                    ret = CatalogItemExpressionValue(expression, item);
								break;
							case FormFieldSubType.ComboboxSubType_TaskItem:
								var taskItemsService = Globals.IOCContainer.Container.Resolve<ITaskItemsService>();
							    // An empty Value skips the lookup. A non-empty Value that is not a
							    // valid GUID makes the Guid constructor throw.
							    var taskItem = string.IsNullOrEmpty(field?.Value) ? null : taskItemsService.TaskItemByGuid(new Guid(field?.Value));
								if (taskItem != null)
								{
									// The task item and its catalog item (found through
									// CatalogItemGuid) must both resolve, because
									// TaskItemExpressionValue can descend into either one.
									item = catalogItemsService.GetCatalogItem(taskItem.CatalogItemGuid);
									if (item != null)
										ret = TaskItemExpressionValue(expression, taskItem, item);
								}
								break;
							case FormFieldSubType.TextboxSubType_Email:
								var poisService = Globals.IOCContainer.Container.Resolve<IPoisService>();
								// Value only decides whether a lookup happens; the poi itself is
								// fetched by ValueBehind.
								var poi = string.IsNullOrEmpty(field?.Value) ? null : poisService.GetPoi(field?.ValueBehind);
								if (poi != null)
                                    ret = PoiExpressionValue(expression, poi);
								break;
						}
					}
					break;
			}
            return ret;
        }

        /// <summary>
        /// Maps one segment to a poi property. Any further segments are discarded, so "Name.Extra"
        /// still returns the name.
        /// </summary>
        private string PoiExpressionValue (string expression, Poi poi)
        {
            PropertyExpression(expression, out string property, out expression);
			switch (property)
			{
				case "Code":
					return poi.CustomerNumber;
				case "Name":
					return poi.Name;
				case "Email":
					return poi.Email;
				case "Phone1":
					return poi.Telephone1;
				case "Phone2":
					return poi.Telephone2;
				case "Fax":
					return poi.Fax;
				case "Address":
					return poi.Address;
				case "X":
					// Numeric coordinates are formatted with ToString under the current culture.
					return poi.X.ToString();
				case "Y":
					return poi.Y.ToString();
				case "ParentCode":
					// ParentCode and ParentName come from the poi's Layer and are null when there
					// is no layer.
					return poi.Layer?.CustomerNumber;
				case "ParentName":
					return poi.Layer?.Name;
				case "Data1":
					return poi.Data1;
				case "Data2":
					return poi.Data2;
				case "Data3":
					return poi.Data3;
				case "Data4":
					return poi.Data4;
				case "Data5":
					return poi.Data5;
				case "Data6":
					return poi.Data6;
				case "Data7":
					return poi.Data7;
				case "Data8":
					return poi.Data8;
				case "Data9":
					return poi.Data9;
				case "Data10":
					return poi.Data10;
				case "Data11":
					return poi.Data11;
				case "Data12":
					return poi.Data12;
				case "Data13":
					return poi.Data13;
				case "Data14":
					return poi.Data14;
				case "Data15":
					return poi.Data15;
				case "Data16":
					return poi.Data16;
				case "Data17":
					return poi.Data17;
				case "Data18":
					return poi.Data18;
				case "Data19":
					return poi.Data19;
				case "Data20":
					return poi.Data20;
                case "Data21":
                    return poi.Data21;
                case "Data22":
                    return poi.Data22;
                case "Data23":
                    return poi.Data23;
                case "Data24":
                    return poi.Data24;
                case "Data25":
                    return poi.Data25;
                case "Data26":
                    return poi.Data26;
                case "Data27":
                    return poi.Data27;
                case "Data28":
                    return poi.Data28;
                case "Data29":
                    return poi.Data29;
                case "Data30":
                    return poi.Data30;
                default:
					return null;
			}
        }

		/// <summary>
		/// Reached from ParseExpression for catalog sub-type combo boxes and from
		/// TaskItemExpressionValue through "CatalogItem". Every segment except "Category" ends the
		/// walk.
		/// </summary>
		private string CatalogItemExpressionValue (string expression, CatalogItem catalogItem)
		{
            PropertyExpression(expression, out string property, out expression);
            switch (property)
            {
                case "Name":
                    return catalogItem.Name;
                case "CatalogNumber":
                    return catalogItem.CatalogNumber;
                case "Description":
                    return catalogItem.Description;
                case "Notes":
                    return catalogItem.Notes;
                case "Price":
                    return catalogItem.Price.ToString();
                case "UnitsInStock":
                    return catalogItem.UnitsInStock.ToString();
                case "Category":
                    // The remainder is passed on, so "Category.Code" returns the category's Code.
                    return CatalogCategoryExpressionValue(expression, catalogItem.CatalogCategory);
                case "Quantity":
                    return catalogItem.Quantity.ToString();
                case "Discount":
                    return catalogItem.Discount.ToString();
                case "TotalPrice":
                    return catalogItem.TotalPrice.ToString();
                case "MustBeBilled":
                    // Returns "True" or "False" depending on whether the MustBeBilled flag is set.
                    return catalogItem.Flags.HasFlag(CatalogItemFlags.MustBeBilled).ToString();
                case "MaxDiscount":
                    return catalogItem.MaxDiscount.ToString();
                case "MinQuantity":
                    return catalogItem.MinQuantity.ToString();
                case "MaxQuantity":
                    return catalogItem.MaxQuantity.ToString();
                // The segment name differs from the property it reads, UnitsInStockPrivate.
                case "UnitsInPrivateStock":
                    return catalogItem.UnitsInStockPrivate.ToString();
                default:
                    return null;
            }
		}

        /// <summary>
        /// Final level of the catalog path; the HasPrivateCatalog boolean comes back as "True" or
        /// "False".
        /// </summary>
        private string CatalogCategoryExpressionValue(string expression, CatalogCategory catalogCategory)
        {
            PropertyExpression(expression, out string property, out expression);
            switch (property)
            {
                case "Name":
                    return catalogCategory.Name;
                case "Code":
                    return catalogCategory.Code;
                case "HasPrivateCatalog":
                    return catalogCategory.HasPrivateCatalog.ToString();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Several segment names differ from the property names: MinimalQuantity and
        /// MaximalQuantity read MinQuantity and MaxQuantity, and CustomData1 to CustomData5 read
        /// Data1 to Data5.
        /// </summary>
        private string TaskItemExpressionValue (string expression, TaskItem taskItem, CatalogItem catalogItem)
		{
            PropertyExpression(expression, out string property, out expression);
            switch (property)
            {
                case "DefaultQuantity":
                    return taskItem.DefaultQuantity.ToString();
                case "MinimalQuantity":
                    return taskItem.MinQuantity.ToString();
                case "MaximalQuantity":
                    return taskItem.MaxQuantity.ToString();
                case "EntryType":
                    // EntryType is returned through its ToString form.
                    return taskItem.EntryType.ToString();
                case "SerialNumber":
                    return taskItem.SerialNumber;
                case "CustomData1":
                    return taskItem.Data1;
                case "CustomData2":
                    return taskItem.Data2;
                case "CustomData3":
                    return taskItem.Data3;
                case "CustomData4":
                    return taskItem.Data4;
                case "CustomData5":
                    return taskItem.Data5;
                case "CatalogItem":
                    // Continues into the task item's catalog item. For example,
                    // "CatalogItem.Category.Name" walks three levels and returns the category
                    // name.
                    return CatalogItemExpressionValue(expression, catalogItem);
                default:
                    return null;
            }
		}

        /// <summary>
        /// Splits at the first dot only. "SelectedItem.Category.Name" gives "SelectedItem" and
        /// "Category.Name", and "Name" gives "Name" with a null remainder.
        /// </summary>
        private void PropertyExpression(string initExpression, out string property, out string expression)
        {
            var index = initExpression.IndexOf('.');
            if (index == -1)
            {
                // With no dot the whole input is the property, and the null remainder tells the
                // callers that nothing deeper remains.
                property = initExpression;
                expression = null;
            }
            else
            {
                property = initExpression.Substring(0, index);
                // A trailing dot, as in "Name.", leaves an empty rather than null remainder.
                expression = initExpression.Substring(index + 1);
            }
        }

    }
}
