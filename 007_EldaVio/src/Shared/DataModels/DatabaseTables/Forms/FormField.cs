using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaVio.Shared.DataModels.DatabaseTables.Forms
{
    /// <summary>
    /// A field of a form as the server defines it. Table columns are fields whose ParentFieldGuid
    /// is the table field. SubType holds a FormFieldSubType number whose meaning depends on Type.
    /// The [Ignore] members are filled while the form is edited.
    /// </summary>
    public class FormField
    {
        /// <summary>
        /// What is sent to the server for a hidden field, from the DoNotSendDataToServer and
        /// AlwaysSendDataToServer flags.
        /// </summary>
        public enum SendDataToServerOptions
        {
            WhenVisible = 0,
            No = 1,
            Always = 2,
        }

        /// <summary>
        /// A field built on the device: no type or sub-type until one is set, and no limits.
        /// </summary>
        public FormField()
        {
            Type = FormFieldType.None;
            SubType = -1;
            IconSetId = -1;
            FileSizeLimit = 1;
            MaxMinutesAgePictureFromGallery = int.MaxValue;
        }

        /// <summary>
        /// Copies every column of another field; its files are not shared.
        /// </summary>
        public FormField(FormField formField)
        {
            Guid = formField.Guid;
            FormGuid = formField.FormGuid;
            ParentFieldGuid = formField.ParentFieldGuid;
            Type = formField.Type;
            SubType = formField.SubType;
            ID = formField.ID;
            Label = formField.Label;
            Flags = formField.Flags;
            Hint = formField.Hint;
            InitialValueString = formField.InitialValueString;
            InitialValueNumber = formField.InitialValueNumber;
            MaxLength = formField.MaxLength;
            InitialValueDate = formField.InitialValueDate;
            InitialValueDateOffset = formField.InitialValueDateOffset;
            Items = formField.Items;
            Values = formField.Values;
            BillableValues = formField.BillableValues;
            MinValueNumber = formField.MinValueNumber;
            MaxValueNumber = formField.MaxValueNumber;
            MinValueDate = formField.MinValueDate;
            MaxValueDate = formField.MaxValueDate;
            MinLength = formField.MinLength;
            Order = formField.Order;
            FormDataTableGuid = formField.FormDataTableGuid;
            VisibleExpression = formField.VisibleExpression;
            LimitToPoiCustomerNumber = formField.LimitToPoiCustomerNumber;
            LimitToCatalogCategoryGuid = formField.LimitToCatalogCategoryGuid;
            LimitToCatalogCategoryCode = formField.LimitToCatalogCategoryCode;
            FileType = formField.FileType;
            FileSizeLimit = formField.FileSizeLimit;
            Url = formField.Url;
            PostParameter = formField.PostParameter;
            AutoPostbackFieldId = formField.AutoPostbackFieldId;
            ValidationExpression = formField.ValidationExpression;
            ReadOnlyExpression = formField.ReadOnlyExpression;
            RequiredExpression = formField.RequiredExpression;
            AdditionalSettings = formField.AdditionalSettings;
            MinLengthExpression = formField.MinLengthExpression;
            MaxLengthExpression = formField.MaxLengthExpression;
            IconSetId = formField.IconSetId;
            OKExpression = formField.OKExpression;
            WarningExpression = formField.WarningExpression;
            MaxMinutesAgePictureFromGallery = formField.MaxMinutesAgePictureFromGallery;
            InputMask = formField.InputMask;
            FieldColorStr = formField.FieldColorStr;
        }

        public FormField(Guid guid, Guid formGuid, Guid parentFieldGuid, FormFieldType type, int subType, string id,
            string label, FormFieldFlags flags, string hint, string initialValueString, double? initialValueNumber,
            short? maxLength, DateTime? initialValueDate, string initialValueDateOffset, string items, string values,
            string billableValues, double? minValueNumber, double? maxValueNumber, DateTime? minValueDate,
            DateTime? maxValueDate, short? minLength, int order, Guid formDataTableGuid, string visibleExpression,
            string limitToPoiCustomerNumber, Guid limitToCatalogCategoryGuid, string limitToCatalogCategoryCode,
            string fileType, int fileSizeLimit, string url, string postParameter, string autoPostbackFieldId,
            string validationExpression, string readOnlyExpression, string requiredExpression,
            string additionalSettings, string minLengthExpression, string maxLengthExpression, long iconSetId,
            string okExpression, string warningExpression, int maxMinutesAgePictureFromGallery, string inputMask,
            string color)
        {
            Guid = guid;
            FormGuid = formGuid;
            ParentFieldGuid = parentFieldGuid;
            Type = type;
            SubType = subType;
            ID = id;
            Label = label;
            Flags = flags;
            Hint = hint;
            InitialValueString = initialValueString;
            InitialValueNumber = initialValueNumber;
            MaxLength = maxLength;
            InitialValueDate = initialValueDate;
            InitialValueDateOffset = initialValueDateOffset;
            Items = items;
            Values = values;
            BillableValues = billableValues;
            MinValueNumber = minValueNumber;
            MaxValueNumber = maxValueNumber;
            MinValueDate = minValueDate;
            MaxValueDate = maxValueDate;
            MinLength = minLength;
            Order = order;
            FormDataTableGuid = formDataTableGuid;
            VisibleExpression = visibleExpression;
            LimitToPoiCustomerNumber = limitToPoiCustomerNumber;
            LimitToCatalogCategoryGuid = limitToCatalogCategoryGuid;
            LimitToCatalogCategoryCode = limitToCatalogCategoryCode;
            FileType = fileType;
            FileSizeLimit = fileSizeLimit;
            Url = url;
            PostParameter = postParameter;
            AutoPostbackFieldId = autoPostbackFieldId;
            ValidationExpression = validationExpression;
            ReadOnlyExpression = readOnlyExpression;
            RequiredExpression = requiredExpression;
            AdditionalSettings = additionalSettings;
            MinLengthExpression = minLengthExpression;
            MaxLengthExpression = maxLengthExpression;
            IconSetId = iconSetId;
            OKExpression = okExpression;
            WarningExpression = warningExpression;
            MaxMinutesAgePictureFromGallery = maxMinutesAgePictureFromGallery;
            InputMask = inputMask;
            FieldColorStr = color;
        }

        #region columns

        [PrimaryKey]
        public Guid Guid { get; set; }

        [ForeignKey(typeof(Form))]
        public Guid FormGuid { get; set; }

        /// <summary>
        /// The table field this field is a column of; Guid.Empty for a field of the form itself.
        /// </summary>
        public Guid ParentFieldGuid { get; set; }

        public FormFieldType Type { get; set; }

        /// <summary>
        /// A FormFieldSubType number; -1 for none.
        /// </summary>
        public int SubType { get; set; }

        /// <summary>
        /// The field's ID in expressions ([ID]) and in the data sent; may be empty.
        /// </summary>
        public string ID { get; set; }

        public string Label { get; set; }

        public FormFieldFlags Flags { get; set; }

        public string Hint { get; set; }

        public string InitialValueString { get; set; }

        public double? InitialValueNumber { get; set; }

        /// <summary>
        /// The most characters, or for picture and location fields the most items.
        /// </summary>
        public short? MaxLength { get; set; }

        public DateTime? InitialValueDate { get; set; }

        public string InitialValueDateOffset { get; set; }

        /// <summary>
        /// The shown choices of a combo box, one a line.
        /// </summary>
        public string Items { get; set; }

        /// <summary>
        /// The values behind Items, line by line.
        /// </summary>
        public string Values { get; set; }

        public string BillableValues { get; set; }

        public double? MinValueNumber { get; set; }

        public double? MaxValueNumber { get; set; }

        public DateTime? MinValueDate { get; set; }

        public DateTime? MaxValueDate { get; set; }

        /// <summary>
        /// The fewest characters, or for picture and location fields the fewest items.
        /// </summary>
        public short? MinLength { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// The lookup table (FormDataTableRow) a linked selection box reads.
        /// </summary>
        public Guid FormDataTableGuid { get; set; }

        public string VisibleExpression { get; set; }

        public string LimitToPoiCustomerNumber { get; set; }

        public Guid LimitToCatalogCategoryGuid { get; set; }

        public string LimitToCatalogCategoryCode { get; set; }

        public string FileType { get; set; }

        public int FileSizeLimit { get; set; }

        public string Url { get; set; }

        public string PostParameter { get; set; }

        public string AutoPostbackFieldId { get; set; }

        public string ValidationExpression { get; set; }

        public string ReadOnlyExpression { get; set; }

        public string RequiredExpression { get; set; }

        public string AdditionalSettings { get; set; }

        public string MinLengthExpression { get; set; }

        public string MaxLengthExpression { get; set; }

        /// <summary>
        /// -1 when the field has no icon set.
        /// </summary>
        public long IconSetId { get; set; }

        public string OKExpression { get; set; }

        public string WarningExpression { get; set; }

        /// <summary>
        /// How old, in minutes, a picture from the gallery may be; int.MaxValue for no limit.
        /// </summary>
        public int MaxMinutesAgePictureFromGallery { get; set; }

        public string InputMask { get; set; }

        /// <summary>
        /// The text colour of a header or label field, as the server writes it.
        /// </summary>
        public string FieldColorStr { get; set; }

        #endregion columns

        #region runtime

        /// <summary>
        /// The files taken for the field while the form is edited.
        /// </summary>
        [Ignore]
        public List<File> Files { get; set; }

        /// <summary>
        /// Whether the button of an external interface field was pressed.
        /// </summary>
        [Ignore]
        public bool Clicked { get; set; }

        /// <summary>
        /// Set false by a web service field whose last call refused the value.
        /// </summary>
        [Ignore]
        public bool IsValid { get; set; } = true;

        [Ignore]
        public FormFieldSubType SubTypeAsEnum => (FormFieldSubType)SubType;

        [Ignore]
        public string IDOrGuid => string.IsNullOrEmpty(ID) ? Guid.ToString() : ID;

        /// <summary>
        /// The ID of the field a barcode field opens after its scan.
        /// </summary>
        [Ignore]
        public string AutoActivateID => AutoPostbackFieldId;

        [Ignore]
        public bool IsMultiScan => CheckFlags(FormFieldFlags.MultiScan);

        [Ignore]
        public bool IsAllowAddRowsCreatedByInitialValue => CheckFlags(FormFieldFlags.AllowAddRowsCreatedByInitialValue);

        [Ignore]
        public bool IsAllowDeleteRowsCreatedByInitialValue => CheckFlags(FormFieldFlags.AllowDeleteRowsCreatedByInitialValue);

        [Ignore]
        public bool IsAllowDeleteTableRowsCreatedManually => CheckFlags(FormFieldFlags.AllowDeleteTableRowsCreatedManually);

        [Ignore]
        public SendDataToServerOptions SendDataToServer
        {
            get
            {
                if (CheckFlags(FormFieldFlags.DoNotSendDataToServer))
                {
                    return SendDataToServerOptions.No;
                }
                if (CheckFlags(FormFieldFlags.AlwaysSendDataToServer))
                {
                    return SendDataToServerOptions.Always;
                }
                return SendDataToServerOptions.WhenVisible;
            }
        }

        /// <summary>
        /// The entry types a web service field sends its message for, from the
        /// &lt;EntryTypesToGetMessage&gt; of AdditionalSettings (names or numbers, comma-separated).
        /// </summary>
        [Ignore]
        public List<EntryType> EntryTypesToGetMessage
        {
            get
            {
                var list = MyUtils.GetXMLTagValue(AdditionalSettings, "EntryTypesToGetMessage");
                return string.IsNullOrEmpty(list)
                    ? new List<EntryType>()
                    : list.Split(',').Select(item => Enum.TryParse(item.Trim(), out EntryType entryType) ? entryType : EntryType.Unknown)
                        .Where(entryType => entryType != EntryType.Unknown).ToList();
            }
        }

        #endregion runtime

        /// <summary>
        /// True when any bit of the mask is set.
        /// </summary>
        public bool CheckFlags(FormFieldFlags flagToCheck)
        {
            return (Flags & flagToCheck) > 0;
        }
    }
}
