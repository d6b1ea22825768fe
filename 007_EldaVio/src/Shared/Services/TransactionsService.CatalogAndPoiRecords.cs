/*
 * Converts XML elements describing catalog categories and items, form categories, task items,
 * serial numbers, task types and their categories, work-order types, POI layers, POIs and
 * form-table rows into database table objects. Each parser reads child element text through
 * ElementValueOrEmptyString and turns it into a Guid, enum, integer or double with try-parse calls
 * that fall back to fixed defaults, so bad text gives a default value instead of an exception.
 * Most parsers take the record's Guid from the caller, while ParseTaskItem and
 * ParseTaskTypeCategory read their identifier from the element itself. ParsePoi calls
 * SetPoiAddress to build one combined address string. The methods share no state, so they can be
 * called in any order.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml.Linq;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;

namespace EldaVio.Shared.Services;

public partial class TransactionsService : ITransactionsService
{
    /// <summary>
    /// Parse XML element into CatalogCategory HtDb object
    /// </summary>
    /// <param name="catalogCategory">XML element</param>
    /// <param name="guid">Item guid</param>
    /// <returns>CatalogCategory HtDb object</returns>
    private CatalogCategory ParseCatalogCategory(XElement catalogCategory, Guid guid)
    {
        // Name and Code are kept exactly as read, with no trimming or validation.
        var name = catalogCategory.ElementValueOrEmptyString("Name");
        var code = catalogCategory.ElementValueOrEmptyString("Code");
        // A ParentGuid that is not a valid Guid, for example "abc", becomes Guid.Empty.
        var parentGuid = Guid.TryParse(catalogCategory.ElementValueOrEmptyString("ParentGuid"), out var result)
                            ? result
                            : Guid.Empty;
        // The constructor takes its values in the order guid, parentGuid, name, code.
        return new CatalogCategory(guid, parentGuid, name, code);
    }

    /// <summary>
    /// Parse XML element into FormCategory HtDb object
    /// </summary>
    /// <param name="formCategory">XML element</param>
    /// <param name="guid">Form guid</param>
    /// <returns>FormCategory HtDb object</returns>
    private FormCategory ParseFormCategory(XElement formCategory, Guid guid)
    {
        // Only the Name element is read; the caller supplies the identity.
        var name = formCategory.ElementValueOrEmptyString("Name");
        return new FormCategory(guid, name);
    }
    
    /// <summary>
    /// Parse XML element into CatalogItem HtDb object
    /// </summary>
    /// <param name="catalogItem">XML element</param>
    /// <param name="guid">Item guid</param>
    /// <returns>CatalogItem HtDb object</returns>
    private CatalogItem ParseCatalogItem(XElement catalogItem, Guid guid)
    {
        // Parse mandatory fields
        var name = catalogItem.ElementValueOrEmptyString("Name");
        // Both picture URLs, the catalog number, description, notes and Data are kept as raw
        // strings.
        var pictureUrl = catalogItem.ElementValueOrEmptyString("PictureUrl");
        var pictureUrl2 = catalogItem.ElementValueOrEmptyString("PictureUrl2");
        var catalogNumber = catalogItem.ElementValueOrEmptyString("CatalogNumber");
        var description = catalogItem.ElementValueOrEmptyString("Description");
        var notes = catalogItem.ElementValueOrEmptyString("Notes");
        var data = catalogItem.ElementValueOrEmptyString("Data");
        // Price and UnitsInStock call TryParseStringToDouble with no extra argument, while
        // MaxDiscount passes 100.
        var price = catalogItem.ElementValueOrEmptyString("Price").TryParseStringToDouble();
        var unitsInStock = catalogItem.ElementValueOrEmptyString("UnitsInStock").TryParseStringToDouble();
        var maxDiscount = catalogItem.ElementValueOrEmptyString("MaxDiscount").TryParseStringToDouble(100);

        // Parse optional fields
        var minQuantity = catalogItem.ElementValueOrEmptyString("minQuantity").TryParseStringToDouble();
        // These element names start in lower case, unlike the rest. XML names are case-sensitive,
        // so a MaxQuantity element would not be matched here. The extra arguments differ per
        // field: none for minQuantity, 999999999 here and 1 for defaultQuantity.
        var maxQuantity = catalogItem.ElementValueOrEmptyString("maxQuantity").TryParseStringToDouble(999999999d);
        var defaultQuantity = catalogItem.ElementValueOrEmptyString("defaultQuantity").TryParseStringToDouble(1);

        // Parse flags
        var flags = Enum.TryParse<CatalogItemFlags>(catalogItem.ElementValueOrEmptyString("Flags"), out var resultFlags)
                        ? resultFlags
                        : CatalogItemFlags.None;
        // The XML element is LimitQuantitiesToMultiplesOf, but the constructor argument is
        // limitToMultiplesOf.
        var limitToMultiplesOf = catalogItem.ElementValueOrEmptyString("LimitQuantitiesToMultiplesOf")
                                            .TryParseStringToDouble();
        // A CategoryGuid that is not a valid Guid becomes Guid.Empty, the same rule used for every
        // Guid in this class.
        var categoryGuid = Guid.TryParse(catalogItem.ElementValueOrEmptyString("CategoryGuid"), out var result)
                            ? result
                            : Guid.Empty;

        // The constructor arguments follow a different order from the reads above. For example,
        // price comes after notes and the picture URLs come after price. Match the constructor's
        // parameter order when adding a field.
        return new CatalogItem(guid,
                               name,
                               catalogNumber,
                               description,
                               notes,
                               price,
                               pictureUrl,
                               pictureUrl2,
                               unitsInStock,
                               categoryGuid,
                               maxDiscount,
                               flags,
                               limitToMultiplesOf,
                               minQuantity,
                               maxQuantity,
                               data,
                               defaultQuantity);
    }

    /// <summary>
    /// Parse XML element into TaskItem HtDb object
    /// </summary>
    /// <param name="taskItem">XML element</param>
    /// <returns>TaskItem HtDb object</returns>
    private TaskItem ParseTaskItem(XElement taskItem)
    {
        // Parse mandatory fields
        var guid = Guid.TryParse(taskItem.ElementValueOrEmptyString("GUID"), out var result) ? result : Guid.Empty;
        // The record's own GUID above and these two references each fall back to Guid.Empty, so a
        // bad reference cannot be told apart from a missing one.
        var taskGuid = Guid.TryParse(taskItem.ElementValueOrEmptyString("TaskGuid"), out var resultTaskGuid)
                            ? resultTaskGuid
                            : Guid.Empty;
        var catalogItemGuid = Guid.TryParse(taskItem.ElementValueOrEmptyString("CatalogItemGuid"), out var resultCatalogItemGuid)
                            ? resultCatalogItemGuid
                            : Guid.Empty;
        // Enum.TryParse here is case-sensitive. It accepts a member name or a numeric string, and
        // a number is accepted even when no named member has that value. Any other text gives
        // EntryType.Po.
        var entryType = Enum.TryParse<EntryType>(taskItem.ElementValueOrEmptyString("EntryType"), out var resultEntryType)
                            ? resultEntryType
                            : EntryType.Po;
        var serialNumber = taskItem.ElementValueOrEmptyString("SerialNumber");

        // NumberStyles.Number allows surrounding whitespace, a leading sign, a decimal point and
        // thousands separators, but no exponent. With the invariant culture, "2.5" gives 2.5,
        // "1,5" gives 15 because the comma counts as a group separator, and "1e3" fails and gives
        // 0.0.
        var defaultQuantity = double.TryParse(taskItem.ElementValueOrEmptyString("DefaultQuantity"),
                                              NumberStyles.Number,
                                              CultureInfo.InvariantCulture,
                                              out var resultDefaultQuantity)
                                  ? resultDefaultQuantity
                                  : 0.0;

        // The code does not check that MinQuantity is no greater than MaxQuantity.
        var minQuantity = double.TryParse(taskItem.ElementValueOrEmptyString("MinQuantity"),
                                          NumberStyles.Number,
                                          CultureInfo.InvariantCulture,
                                          out var resultMinQuantity)
                              ? resultMinQuantity
                              : 0.0;

        // A failed parse gives 100.0 here, while ParseCatalogItem passes 999999999 for its
        // maximum. Unlike there, these element names are capitalised.
        var maxQuantity = double.TryParse(taskItem.ElementValueOrEmptyString("MaxQuantity"),
                                          NumberStyles.Number,
                                          CultureInfo.InvariantCulture,
                                          out var resultMaxQuantity)
                              ? resultMaxQuantity
                              : 100.0;

        // Parse optional fields
        var data1 = taskItem.ElementValueOrEmptyString("Data1");
        // Data1 to Data5 are free-text strings passed through unchanged.
        var data2 = taskItem.ElementValueOrEmptyString("Data2");
        var data3 = taskItem.ElementValueOrEmptyString("Data3");
        var data4 = taskItem.ElementValueOrEmptyString("Data4");
        var data5 = taskItem.ElementValueOrEmptyString("Data5");

        // Parse flags
        var flags = Enum.TryParse<TaskItemFlags>(taskItem.ElementValueOrEmptyString("Flags"), out var resultFlags)
                        ? resultFlags
                        : TaskItemFlags.None;

        // AggregateNumber is kept as text and not parsed as a number.
        var aggrNum = taskItem.ElementValueOrEmptyString("AggregateNumber");
        // The values are passed positionally, with flags and the aggregate number last.
        return new TaskItem(guid,
                            taskGuid,
                            catalogItemGuid,
                            entryType,
                            serialNumber,
                            defaultQuantity,
                            minQuantity,
                            maxQuantity,
                            data1,
                            data2,
                            data3,
                            data4,
                            data5,
                            flags,
                            aggrNum);
    }

    /// <summary>
    /// Parse XML element into SerialNumber HtDb object
    /// </summary>
    /// <param name="serialNumber">XML element</param>
    /// <param name="guid">SerialNumber guid</param>
    /// <returns>SerialNumber HtDb object</returns>
    private SerialNumber ParseSerialNumber(XElement serialNumber, Guid guid)
    {
        // An ItemGuid that is not a valid Guid becomes Guid.Empty.
        var itemGuid = Guid.TryParse(serialNumber.ElementValueOrEmptyString("ItemGuid"), out var result)
                            ? result
                            : Guid.Empty;
        // The local is named serialNo because the parameter already uses the name serialNumber.
        var serialNo = serialNumber.ElementValueOrEmptyString("SerialNumber");
        return new SerialNumber(guid, itemGuid, serialNo);
    }

    /// <summary>
    /// Parse XML element into TaskType HtDb object
    /// </summary>
    /// <param name="taskType">XML element</param>
    /// <param name="guid">TaskType guid</param>
    /// <returns>TaskType HtDb object</returns>
    private TaskType ParseTaskType(XElement taskType, Guid guid)
    {
        // long.TryParse without a culture uses the current culture and integer style: it allows
        // whitespace and a sign but no separators, so "1,000" fails. A failed parse gives -1, not
        // 0.
        var categoryId = long.TryParse(taskType.ElementValueOrEmptyString("CategoryId"), out var result) ? result : -1;
        var name = taskType.ElementValueOrEmptyString("Name");
        var code = taskType.ElementValueOrEmptyString("Code");
        // Importance must fit in a short (-32768 to 32767). For example, "40000" overflows,
        // TryParse returns false, and the value becomes 0.
        var importance = short.TryParse(taskType.ElementValueOrEmptyString("Importance"), out var resultImportance)
                            ? resultImportance
                            : (short)0;
        // As with the other flag parses, comma-separated member names such as "A, B" are combined
        // into one value, and anything unparsable gives TaskTypeFlags.None.
        var flags = Enum.TryParse<TaskTypeFlags>(taskType.ElementValueOrEmptyString("Flags"), out var resultFlags)
                        ? resultFlags
                        : TaskTypeFlags.None;
        // TaskType is built with an object initializer, so any property not listed keeps its
        // default.
        return new TaskType {Guid = guid, CategoryId = categoryId, Name = name, Importance = importance, Code = code, Flags = flags};
    }

    /// <summary>
    /// Parse XML element into TaskTypeCategory HtDb object
    /// </summary>
    /// <param name="taskTypeCategory">XML element</param>
    /// <returns>TaskTypeCategory HtDb object</returns>
    private TaskTypeCategory ParseTaskTypeCategory(XElement taskTypeCategory)
    {
        // The category's identity is the numeric Id read from the element, not a caller-supplied
        // Guid. A failed parse gives -1, the same fallback ParseTaskType uses for CategoryId.
        var id = long.TryParse(taskTypeCategory.ElementValueOrEmptyString("Id"), out var result) ? result : -1;
        var name = taskTypeCategory.ElementValueOrEmptyString("Name");
        var code = taskTypeCategory.ElementValueOrEmptyString("Code");
        // Only Id, Name and Code are set; other properties keep their defaults.
        return new TaskTypeCategory() {Id = id, Name = name, Code = code};
    }

    /// <summary>
    /// Parse XML element into WorkOrderType HtDb object
    /// </summary>
    /// <param name="taskType">XML element</param>
    /// <param name="guid">WorkOrderType guid</param>
    private WorkOrderType ParseWorkOrderType(XElement taskType, Guid guid)
    {
        // Only Name and Code are read; the Guid comes from the caller.
        var name = taskType.ElementValueOrEmptyString("Name");
        var code = taskType.ElementValueOrEmptyString("Code");

        // Properties not set in the initializer keep their defaults.
        return new WorkOrderType {Guid = guid, Name = name, Code = code};
    }

    /// <summary>
    /// Parse XML element into PoiLayer HtDb object
    /// </summary>
    /// <param name="poiLayer">XML element</param>
    /// <param name="guid">PoiLayer guid</param>
    /// <returns>PoiLayer HtDb object</returns>
    private PoiLayer ParsePoiLayer(XElement poiLayer, Guid guid)
    {
        // Both values are kept as raw strings.
        var name = poiLayer.ElementValueOrEmptyString("Name");
        var customerNumber = poiLayer.ElementValueOrEmptyString("CustomerNumber");
        // The constructor order is guid, name, customerNumber.
        return new PoiLayer(guid, name, customerNumber);
    }

    /// <summary>
    /// Set address value for poi
    /// </summary>
    /// <param name="city">poi city</param>
    /// <param name="street">poi street</param>
    /// <param name="houseNum">poi house number</param>
    /// <returns>Address string</returns>
    private string SetPoiAddress(string city, string street, string houseNum)
    {
        // Each non-empty part is appended with a trailing comma, then the final comma is removed.
        // For example, city "A", street "" and house number "12" give "A,12", with no space after
        // the comma.
        var sb = new StringBuilder();
        // IsNullOrEmpty skips only null and empty parts, so a whitespace-only part such as " " is
        // still appended.
        if (!string.IsNullOrEmpty(city))
        {
            sb.Append(city).Append(",");
        }

        if (!string.IsNullOrEmpty(street))
        {
            sb.Append(street).Append(",");
        }

        if (!string.IsNullOrEmpty(houseNum))
        {
            sb.Append(houseNum).Append(",");
        }

        // The guard is needed because when all three parts are empty, Remove(-1, 1) would throw
        // ArgumentOutOfRangeException. The result in that case is an empty string.
        if (sb.Length > 0)
        {
            sb.Remove(sb.Length - 1, 1);
        }
        
        // The interpolation calls the builder's ToString to produce the final address.
        return $"{sb}";
    }
    
    /// <summary>
    /// Parse XML element into Poi HtDb object
    /// </summary>
    /// <param name="poi">XML element</param>
    /// <param name="guid">Poi guid</param>
    /// <returns>Poi HtDb object</returns>
    private Poi ParsePoi(XElement poi, Guid guid)
    {
        // Parse mandatory fields
        var name = poi.ElementValueOrEmptyString("Name");
        // A LayerGuid that is not a valid Guid becomes Guid.Empty.
        var layerGuid = Guid.TryParse(poi.ElementValueOrEmptyString("LayerGuid"), out var resultLayerGuid)
                            ? resultLayerGuid
                            : Guid.Empty;
        // Unrecognised or unparsable Type text gives PoiType.PoiClient.
        var poiType = Enum.TryParse<PoiType>(poi.ElementValueOrEmptyString("Type"), out var resultPoiType)
                          ? resultPoiType
                          : PoiType.PoiClient;
        // The coordinates use the invariant culture, so "." is the decimal point. A failed parse
        // gives 0.0, which cannot be told apart from a real zero coordinate.
        var x = double.TryParse(poi.ElementValueOrEmptyString("X"), NumberStyles.Number, CultureInfo.InvariantCulture, out var x1) ? x1 : 0.0;
        var y = double.TryParse(poi.ElementValueOrEmptyString("Y"), NumberStyles.Number, CultureInfo.InvariantCulture, out var y1) ? y1 : 0.0;
        // City, Street and HouseNum are read here to build the combined address and read again
        // below for the separate fields.
        var address  = SetPoiAddress(poi.ElementValueOrEmptyString("City"), poi.ElementValueOrEmptyString("Street"), poi.ElementValueOrEmptyString("HouseNum"));
        
        // Parse optional fields
        var city = poi.ElementValueOrEmptyString("City");
        // The separate city, street and house number are kept as raw strings next to the combined
        // address.
        var street = poi.ElementValueOrEmptyString("Street");
        var houseNum = poi.ElementValueOrEmptyString("HouseNum");
        // Contact fields, state, zip, customer number, Data1 to Data30 and Email are all kept as
        // raw strings.
        var telephone1 = poi.ElementValueOrEmptyString("Telephone1");
        var telephone2 = poi.ElementValueOrEmptyString("Telephone2");
        var fax = poi.ElementValueOrEmptyString("Fax");
        var state = poi.ElementValueOrEmptyString("State");
        var zip = poi.ElementValueOrEmptyString("Zip");
        var customerNumber = poi.ElementValueOrEmptyString("CustomerNumber");
        var data1 = poi.ElementValueOrEmptyString("Data1");
        var data2 = poi.ElementValueOrEmptyString("Data2");
        var data3 = poi.ElementValueOrEmptyString("Data3");
        var data4 = poi.ElementValueOrEmptyString("Data4");
        var data5 = poi.ElementValueOrEmptyString("Data5");
        var data6 = poi.ElementValueOrEmptyString("Data6");
        var data7 = poi.ElementValueOrEmptyString("Data7");
        var data8 = poi.ElementValueOrEmptyString("Data8");
        var data9 = poi.ElementValueOrEmptyString("Data9");
        var data10 = poi.ElementValueOrEmptyString("Data10");
        var data11 = poi.ElementValueOrEmptyString("Data11");
        var data12 = poi.ElementValueOrEmptyString("Data12");
        var data13 = poi.ElementValueOrEmptyString("Data13");
        var data14 = poi.ElementValueOrEmptyString("Data14");
        var data15 = poi.ElementValueOrEmptyString("Data15");
        var data16 = poi.ElementValueOrEmptyString("Data16");
        var data17 = poi.ElementValueOrEmptyString("Data17");
        var data18 = poi.ElementValueOrEmptyString("Data18");
        var data19 = poi.ElementValueOrEmptyString("Data19");
        var data20 = poi.ElementValueOrEmptyString("Data20");
        var data21 = poi.ElementValueOrEmptyString("Data21");
        var data22 = poi.ElementValueOrEmptyString("Data22");
        var data23 = poi.ElementValueOrEmptyString("Data23");
        var data24 = poi.ElementValueOrEmptyString("Data24");
        var data25 = poi.ElementValueOrEmptyString("Data25");
        var data26 = poi.ElementValueOrEmptyString("Data26");
        var data27 = poi.ElementValueOrEmptyString("Data27");
        var data28 = poi.ElementValueOrEmptyString("Data28");
        var data29 = poi.ElementValueOrEmptyString("Data29");
        var data30 = poi.ElementValueOrEmptyString("Data30");
        var email = poi.ElementValueOrEmptyString("Email");

        // The argument order differs from the read order: address follows name, customerNumber
        // comes before state and zip, Email follows Data30, and x and y are last. New fields must
        // match the constructor's positions.
        return new Poi(guid, layerGuid, poiType, name, address, city, street, houseNum, telephone1, telephone2, fax, customerNumber, state, zip,
                       data1, data2, data3, data4, data5, data6, data7, data8, data9, data10, data11, data12, data13,
                       data14, data15, data16, data17, data18, data19, data20, data21, data22, data23, data24, data25, data26,
                       data27, data28, data29, data30, email, x, y);
    }

    /// <summary>
    /// Parse XML element into FormDataTableRow HtDb object
    /// </summary>
    /// <param name="formDataTableRow">XML element</param>
    /// <param name="guid">FormDataTableRow guid</param>
    /// <returns>FormDataTableRow HtDb object</returns>
    private FormDataTableRow ParseFormDataTableRow(XElement formDataTableRow, Guid guid)
    {
        // A FormDataTableGuid that is not a valid Guid becomes Guid.Empty.
        var formDataTableGuid = Guid.TryParse(formDataTableRow.ElementValueOrEmptyString("FormDataTableGuid"), out var result)
            ? result
            : Guid.Empty;
        
        // A value of one indicates a header row; any other value is a regular data row
        var isHeaderInt = int.TryParse(formDataTableRow.ElementValueOrEmptyString("IsHeader"), out var resultIsHeader)
            ? resultIsHeader
            : 0;
        // For example, "1" gives true, while "2", "true" or an unparsable value give false,
        // because "true" fails int.TryParse and falls back to 0.
        var isHeader = isHeaderInt == 1;
        // Key is kept as a raw string with no uniqueness check.
        var key = formDataTableRow.ElementValueOrEmptyString("Key");
        
        // Optional fields
        var column1 = formDataTableRow.ElementValueOrEmptyString("Column1");
        // Column1 to Column20 are kept as raw strings.
        var column2 = formDataTableRow.ElementValueOrEmptyString("Column2");
        var column3 = formDataTableRow.ElementValueOrEmptyString("Column3");
        var column4 = formDataTableRow.ElementValueOrEmptyString("Column4");
        var column5 = formDataTableRow.ElementValueOrEmptyString("Column5");
        var column6 = formDataTableRow.ElementValueOrEmptyString("Column6");
        var column7 = formDataTableRow.ElementValueOrEmptyString("Column7");
        var column8 = formDataTableRow.ElementValueOrEmptyString("Column8");
        var column9 = formDataTableRow.ElementValueOrEmptyString("Column9");
        var column10 = formDataTableRow.ElementValueOrEmptyString("Column10");
        var column11 = formDataTableRow.ElementValueOrEmptyString("Column11");
        var column12 = formDataTableRow.ElementValueOrEmptyString("Column12");
        var column13 = formDataTableRow.ElementValueOrEmptyString("Column13");
        var column14 = formDataTableRow.ElementValueOrEmptyString("Column14");
        var column15 = formDataTableRow.ElementValueOrEmptyString("Column15");
        var column16 = formDataTableRow.ElementValueOrEmptyString("Column16");
        var column17 = formDataTableRow.ElementValueOrEmptyString("Column17");
        var column18 = formDataTableRow.ElementValueOrEmptyString("Column18");
        var column19 = formDataTableRow.ElementValueOrEmptyString("Column19");
        var column20 = formDataTableRow.ElementValueOrEmptyString("Column20");
        
        // The values are passed positionally: guid, table guid, header flag, key, then the columns
        // in order 1 to 20.
        return new FormDataTableRow(guid, formDataTableGuid, isHeader, key, column1, column2, column3, column4, 
            column5, column6, column7, column8, column9, column10, column11, column12, column13, column14, column15,
            column16, column17, column18, column19, column20);
    }
}
