/*
 * Holds one catalog product as a SQLite-net row, plus values for a single use of it that are
 * marked [Ignore] and so are not stored in its table, such as quantity, discount, total price and
 * a chosen serial number. Every property setter returns early when the value is unchanged and
 * otherwise raises PropertyChanged. Some setters also announce a derived property (Icon,
 * HasDescription, IsHighlight, HasCatalogCategory) so that bound views refresh it.
 * BuildCatalogItemDataXML turns the current state into a CatItem{index} XML fragment. That
 * fragment includes the selected serial number's own XML and a Form element built by
 * GetFormLinkAsXml from the linked form fields, which is also stored back into DataXml.
 * GetStringByToken fills bracketed placeholders in a display template from the same properties.
 */
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Xamarin.Forms;
using static EldaVio.Shared.Globals.StyleKit;
using MyUtils = EldaVio.Shared.Globals.MyUtils;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// The attributes on CategoryGuid, CatalogCategory and SerialNumbers declare relations for
    /// SQLiteNetExtensions; on a new instance CatalogCategory and SerialNumbers stay null until
    /// something assigns them.
    /// </summary>
    public class CatalogItem : INotifyPropertyChanged, ICatalogCategoryAndItem
    {
        private Guid _guid;
        private Guid _taskItemGuid;
        private string _name;
        private string _catalogNumber;
        private string _description;
        private string _notes;
        private double _price;
        private string _pictureUrl;
        private string _pictureUrl2;
        private string _aggregateNumber;
        private string _serialNumber;
        /// <summary>
        /// Starts true, so HasDescription depends only on Description until this flag is set false.
        /// </summary>
        private bool _hasDescription = true;
        private double _unitsInStock;
        /// <summary>
        /// The full constructor sets this to -1 as a not-yet-cached marker; the parameterless
        /// constructor leaves it at 0, so only the full constructor produces that marker.
        /// </summary>
        private double _unitsInStockPrivate;
        private double _maxDiscount;
        /// <summary>
        /// _flags is the stored catalog flag set; _flagsFromTaskItem is per-use, not stored, and is
        /// what IsHighlight reads.
        /// </summary>
        private CatalogItemFlags _flags;
        private TaskItemFlags _flagsFromTaskItem;
        private double _limitQuantitiesToMultiplesOf;
        private string _displayRow1;
        private string _displayRow2;
        private string _displayRow3;
        /// <summary>
        /// Per-use amounts; TotalPrice is not derived from Quantity, Price or Discount anywhere
        /// here, it holds whatever was last assigned.
        /// </summary>
        private double _quantity;
        private double _discount;
        private double _totalPrice;
        private string _paymentCustomer;
        private bool _billable;
        private SerialNumber _selectedSerialNumber;
        private double _minQuantity;
        private double _maxQuantity;
        /// <summary>
        /// Holds form-link XML; GetFormLinkAsXml overwrites it whenever linked fields exist and
        /// otherwise returns it unchanged.
        /// </summary>
        private string _dataXml;
        /// <summary>
        /// The fields and form Guid that GetFormLinkAsXml writes into the Form element.
        /// </summary>
        private ObservableCollection<FormFieldToSend> _linkedFormFieldsToSend;
        private Guid _linkedFormGuid;
        private double _defaultQuantity;

        #region fields
        private Guid _categoryGuid;
        private CatalogCategory _catalogCategory;
        private List<SerialNumber> _serialNumbers;
        #endregion fields

        /// <summary>
        /// Raised only through OnPropertyChanged, and only when a setter actually changes its
        /// value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Initializes a new instance of the EldaVio.Shared.DataModels.DatabaseTables.CatalogItem class.</summary>
        public CatalogItem()
        {
        }

        /// <summary>
        /// Assigns through the property setters, but no listener can be attached before the
        /// constructor returns, so these assignments raise nothing. TaskItemGuid, Quantity,
        /// Discount, TotalPrice and the other per-use values keep their defaults.
        /// </summary>
        public CatalogItem(Guid guid, string name, string catalogNumber, string description, string notes,
            double price, string pictureUrl, string pictureUrl2, double unitsInStock, Guid categoryGuid,
            double maxDiscount, CatalogItemFlags flags, double limitQuantitiesToMultiplesOf,
            double minQuantity, double maxQuantity, string dataXml, double defaultQuantity)
        {
            Guid = guid;
            Name = name;
            CatalogNumber = catalogNumber;
            Description = description;
            Notes = notes;
            Price = price;
            PictureUrl = pictureUrl;
            PictureUrl2 = pictureUrl2;
            UnitsInStock = unitsInStock;
            CategoryGuid = categoryGuid;
            MaxDiscount = maxDiscount;
            Flags = flags;
            LimitQuantitiesToMultiplesOf = limitQuantitiesToMultiplesOf;
            MinQuantity = minQuantity;
            MaxQuantity = maxQuantity;
            DataXml = dataXml;
            DefaultQuantity = defaultQuantity;

            UnitsInStockPrivate = -1; // this is a value that had not been cached yet
            // Empty rather than null, so BuildCatalogItemDataXML writes empty elements and the
            // SelectedSerialNumber fallback for SerialNumber still applies.
            SerialNumber = string.Empty;
            AggregateNumber = string.Empty;
        }

        /// <summary>
        /// Copies stored fields and most per-use values from other; SelectedSerialNumber,
        /// SerialNumbers, PaymentCustomer, FlagsFromTaskItem, LinkedFormFieldsToSend and
        /// LinkedFormGuid keep their defaults, and the HasDescription flag starts true again.
        /// CatalogCategory is the same object reference as in other, not a copy. A null other
        /// throws NullReferenceException on the first read.
        /// </summary>
        public CatalogItem(CatalogItem other)
        {
            Guid = other.Guid;
            Name = other.Name;
            CatalogNumber = other.CatalogNumber;
            Description = other.Description;
            Notes = other.Notes;
            Price = other.Price;
            PictureUrl = other.PictureUrl;
            PictureUrl2 = other.PictureUrl2;
            UnitsInStock = other.UnitsInStock;
            UnitsInStockPrivate = other.UnitsInStockPrivate;
            MaxDiscount = other.MaxDiscount;
            Flags = other.Flags;
            LimitQuantitiesToMultiplesOf = other.LimitQuantitiesToMultiplesOf;
            CategoryGuid = other.CategoryGuid;
            CatalogCategory = other.CatalogCategory;

            // The display rows are computed once from other here and are not refreshed when
            // Quantity, Price or the names change later. Example: Quantity 2, Price 5 and a
            // selected serial whose SN is X1 give DisplayRow3 "2 - 5 - X1"; with no selected
            // serial the price goes through MyUtils.DoubleToStringFormat instead of plain
            // interpolation.
            DisplayRow1 = other.CatalogNumber;
            DisplayRow2 = other.Name;
            DisplayRow3 = other.SelectedSerialNumber == null
                ? $"{other.Quantity} - {MyUtils.DoubleToStringFormat(other.Price)}"
                : $"{other.Quantity} - {other.Price} - {other.SelectedSerialNumber.SN}";

            Quantity = other.Quantity;
            Discount = other.Discount;
            TotalPrice = other.TotalPrice;
            Billable = other.Billable;
            MinQuantity = other.MinQuantity;
            MaxQuantity = other.MaxQuantity;
            DataXml = other.DataXml;
            DefaultQuantity = other.DefaultQuantity;
            SerialNumber = other.SerialNumber;
            AggregateNumber = other.AggregateNumber;
            TaskItemGuid = other.TaskItemGuid;
        }

        /// <summary>
        /// Primary key of the stored row.
        /// </summary>
        [PrimaryKey]
        public Guid Guid
        {
            get => _guid;
            set
            {
                if (_guid == value)
                    return;

                _guid = value;
                OnPropertyChanged(nameof(Guid));
            }
        }

        /// <summary>
        /// Not stored; when left at Guid.Empty, BuildCatalogItemDataXML omits the TaskItemGuid
        /// element entirely.
        /// </summary>
        [Ignore]
        public Guid TaskItemGuid
        {
            get => _taskItemGuid;
            set
            {
                if (_taskItemGuid == value)
                    return;

                _taskItemGuid = value;
                OnPropertyChanged(nameof(TaskItemGuid));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                    return;

                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public string CatalogNumber
        {
            get => _catalogNumber;
            set
            {
                if (string.Equals(_catalogNumber, value, StringComparison.Ordinal))
                    return;

                _catalogNumber = value;
                OnPropertyChanged(nameof(CatalogNumber));
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                    return;

                _description = value;
                // HasDescription is announced too because its getter reads Description.
                OnPropertyChanged(nameof(HasDescription));
                OnPropertyChanged(nameof(Description));
            }
        }

        public string Notes
        {
            get => _notes;
            set
            {
                if (string.Equals(_notes, value))
                    return;

                _notes = value;
                OnPropertyChanged(nameof(Notes));
            }
        }

        public double Price
        {
            get => _price;
            set
            {
                // Doubles are compared with ==, so assigning NaN raises PropertyChanged every
                // time, since NaN never equals itself.
                if (_price == value) return;
                _price = value;
                OnPropertyChanged(nameof(Price));
            }
        }

        public string PictureUrl
        {
            get => _pictureUrl;
            set
            {
                if (string.Equals(_pictureUrl, value))
                    return;

                _pictureUrl = value;
                // Icon is computed from both URLs on each read, so a change to either URL also
                // announces Icon.
                OnPropertyChanged(nameof(Icon));
                OnPropertyChanged(nameof(PictureUrl));
            }
        }

        public string PictureUrl2
        {
            get => _pictureUrl2;
            set
            {
                if (string.Equals(_pictureUrl2, value))
                    return;

                _pictureUrl2 = value;
                OnPropertyChanged(nameof(Icon));
                OnPropertyChanged(nameof(PictureUrl2));
            }
        }

        public string AggregateNumber
        {
            get => _aggregateNumber;
            set
            {
                if (string.Equals(_aggregateNumber, value))
                    return;

                _aggregateNumber = value;
                OnPropertyChanged(nameof(AggregateNumber));
            }
        }

        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                if (string.Equals(_serialNumber, value))
                    return;

                _serialNumber = value;
                OnPropertyChanged(nameof(SerialNumber));
            }
        }

        [Ignore]
        public bool HasDescription
        {
            // True only when the flag is set and Description is neither null nor empty; the setter
            // changes only the flag.
            get => _hasDescription && !string.IsNullOrEmpty(Description);
            set
            {
                if (_hasDescription.Equals(value))
                    return;

                _hasDescription = value;
                OnPropertyChanged(nameof(HasDescription));
            }
        }

        /// <summary>
        /// Has no backing field; the CatalogCategory setter announces it.
        /// </summary>
        [Ignore]
        public bool HasCatalogCategory => CatalogCategory != null;

        /// <summary>
        /// Tries PictureUrl, then PictureUrl2, then the bundled barcode-scanner icon. new Uri
        /// throws for text that is not an absolute URI, such as "img/a.png"; that is caught and
        /// logged, and the next source is tried. Each read builds a new ImageSource.
        /// </summary>
        [Ignore]
        public ImageSource Icon
        {
            get
            {
                if (!string.IsNullOrEmpty(PictureUrl))
                {
                    try
                    {
                        return ImageSource.FromUri(new Uri(PictureUrl));
                    }
                    catch (Exception)
                    {
                        Logger.GetLogger().Warning("Inside CatalogItem.cs Icon - Encountered a bad URL in URL1 (\"{@URL1}\")", PictureUrl);
                    }
                }

                if (!string.IsNullOrEmpty(PictureUrl2))
                {
                    try
                    {
                        return ImageSource.FromUri(new Uri(PictureUrl2));
                    }
                    catch (Exception)
                    {
                        Logger.GetLogger().Warning("Inside CatalogItem.cs Icon - Encountered a bad URL in URL2 (\"{@URL2}\")", PictureUrl2);
                    }
                }

                return ImageSource.FromFile(Icons.BarcodeScannerLarge);
            }
        }

        /// <summary>Products units in stock</summary>
        /// <value>The units in stock.</value>
        public double UnitsInStock
        {
            get => _unitsInStock;
            set
            {
                if (_unitsInStock == value)
                    return;

                _unitsInStock = value;
                OnPropertyChanged(nameof(UnitsInStock));
            }
        }

        /// <summary>
        /// GetStringByToken prints this as it stands, so an item built by the full constructor and
        /// never cached shows -1.
        /// </summary>
        public double UnitsInStockPrivate
        {
            get => _unitsInStockPrivate;
            set
            {
                if (_unitsInStockPrivate == value)
                    return;

                _unitsInStockPrivate = value;
                OnPropertyChanged(nameof(UnitsInStockPrivate));
            }
        }

        /// <summary>Gets or sets the maximum discount.</summary>
        /// <value>The maximum discount.</value>
        public double MaxDiscount
        {
            get => _maxDiscount;
            set
            {
                if (_maxDiscount == value)
                    return;

                _maxDiscount = value;
                OnPropertyChanged(nameof(MaxDiscount));
            }
        }

        public CatalogItemFlags Flags
        {
            get => _flags;
            set
            {
                if (_flags == value)
                    return;

                _flags = value;
                OnPropertyChanged(nameof(Flags));
            }
        }

        /// <summary>
        /// Not stored; IsHighlight is announced too because it reads these flags.
        /// </summary>
        [Ignore]
        public TaskItemFlags FlagsFromTaskItem
        {
            get => _flagsFromTaskItem;
            set
            {
                if (_flagsFromTaskItem == value)
                    return;

                _flagsFromTaskItem = value;
                OnPropertyChanged(nameof(IsHighlight));
                OnPropertyChanged(nameof(FlagsFromTaskItem));
            }
        }

        /// <summary>Gets or sets the limit Quantity to multiples of.</summary>
        /// <value>The limit Quantities to multiples of.</value>
        public double LimitQuantitiesToMultiplesOf
        {
            get => _limitQuantitiesToMultiplesOf;
            set
            {
                if (_limitQuantitiesToMultiplesOf == value)
                    return;

                _limitQuantitiesToMultiplesOf = value;
                OnPropertyChanged(nameof(LimitQuantitiesToMultiplesOf));
            }
        }

        /// <summary>
        /// The three display rows are not stored and are filled only by the copy constructor or by
        /// outside assignment.
        /// </summary>
        [Ignore]
        public string DisplayRow1
        {
            get => _displayRow1;
            set
            {
                if (string.Equals(_displayRow1, value, StringComparison.Ordinal))
                    return;

                _displayRow1 = value;
                OnPropertyChanged(nameof(DisplayRow1));
            }
        }

        [Ignore]
        public string DisplayRow2
        {
            get => _displayRow2;
            set
            {
                if (string.Equals(_displayRow2, value))
                    return;

                _displayRow2 = value;
                OnPropertyChanged(nameof(DisplayRow2));
            }
        }

        [Ignore]
        public string DisplayRow3
        {
            get => _displayRow3;
            set
            {
                if (string.Equals(_displayRow3, value))
                    return;

                _displayRow3 = value;
                OnPropertyChanged(nameof(DisplayRow3));
            }
        }

        /// <summary>
        /// The setter accepts any value; nothing here holds Quantity within MinQuantity and
        /// MaxQuantity or to a multiple of LimitQuantitiesToMultiplesOf.
        /// </summary>
        [Ignore]
        public double Quantity
        {
            get => _quantity;
            set
            {
                if (_quantity == value) return;
                _quantity = value;
                OnPropertyChanged(nameof(Quantity));
            }
        }

        [Ignore]
        public double Discount
        {
            get => _discount;
            set
            {
                if (_discount == value) return;
                _discount = value;
                OnPropertyChanged(nameof(Discount));
            }
        }

        [Ignore]
        public double TotalPrice
        {
            get => _totalPrice;
            set
            {
                if (_totalPrice == value) return;
                _totalPrice = value;
                OnPropertyChanged(nameof(TotalPrice));
            }
        }

        [Ignore]
        public string PaymentCustomer
        {
            get => _paymentCustomer;
            set
            {
                if (string.Equals(_paymentCustomer, value, StringComparison.Ordinal))
                    return;

                _paymentCustomer = value;
                OnPropertyChanged(nameof(PaymentCustomer));
            }
        }

        [Ignore]
        public bool Billable
        {
            get => _billable;
            set
            {
                if (_billable.Equals(value)) return;
                _billable = value;
                OnPropertyChanged(nameof(Billable));
            }
        }

        /// <summary>
        /// When set, BuildCatalogItemDataXML appends its XML and uses its SN if SerialNumber is
        /// null or empty.
        /// </summary>
        [Ignore]
        public SerialNumber SelectedSerialNumber
        {
            get => _selectedSerialNumber;
            set
            {
                if (Equals(_selectedSerialNumber, value))
                    return;

                _selectedSerialNumber = value;
                OnPropertyChanged(nameof(SelectedSerialNumber));
            }
        }

        public double MinQuantity
        {
            get => _minQuantity;
            set
            {
                if (_minQuantity == value)
                    return;
                _minQuantity = value;
                OnPropertyChanged(nameof(MinQuantity));
            }
        }

        public double MaxQuantity
        {
            get => _maxQuantity;
            set
            {
                if (_maxQuantity == value)
                    return;
                _maxQuantity = value;
                OnPropertyChanged(nameof(MaxQuantity));
            }
        }

        [Ignore]
        public string DataXml
        {
            get => _dataXml;
            set
            {
                if (string.Equals(_dataXml, value, StringComparison.Ordinal))
                    return;

                _dataXml = value;
                OnPropertyChanged(nameof(DataXml));
            }
        }

        /// <summary>
        /// Only the collection reference is compared, so adding or removing items raises no
        /// PropertyChanged here; replacing the collection does.
        /// </summary>
        [Ignore]
        public ObservableCollection<FormFieldToSend> LinkedFormFieldsToSend
        {
            get => _linkedFormFieldsToSend;
            set
            {
                if (Equals(_linkedFormFieldsToSend, value))
                    return;

                _linkedFormFieldsToSend = value;
                OnPropertyChanged(nameof(LinkedFormFieldsToSend));
            }
        }

        [Ignore]
        public Guid LinkedFormGuid
        {
            get => _linkedFormGuid;
            set
            {
                if (_linkedFormGuid == value)
                    return;

                _linkedFormGuid = value;
                OnPropertyChanged(nameof(LinkedFormGuid));
            }
        }

        /// <summary>
        /// Read-only; FlagsFromTaskItem announces it when the flags change.
        /// </summary>
        [Ignore]
        public bool IsHighlight => CheckFlagsFromTaskItem(TaskItemFlags.Highlight);

        public double DefaultQuantity
        {
            get => _defaultQuantity;
            set
            {
                if (_defaultQuantity == value)
                    return;
                _defaultQuantity = value;
                OnPropertyChanged(nameof(DefaultQuantity));
            }
        }

        #region props

        [ForeignKey(typeof(CatalogCategory))]
        public Guid CategoryGuid
        {
            get => _categoryGuid;
            set
            {
                if (_categoryGuid == value)
                    return;

                _categoryGuid = value;
                OnPropertyChanged(nameof(CategoryGuid));
            }
        }

        /// <summary>
        /// Setting this does not change CategoryGuid; the two stay in step only if whoever assigns
        /// them keeps them so.
        /// </summary>
        [ManyToOne]
        public CatalogCategory CatalogCategory
        {
            get => _catalogCategory;
            set
            {
                if (Equals(_catalogCategory, value))
                    return;

                _catalogCategory = value;
                OnPropertyChanged(nameof(HasCatalogCategory));
                OnPropertyChanged(nameof(CatalogCategory));
            }
        }

        [OneToMany]
        public List<SerialNumber> SerialNumbers
        {
            get => _serialNumbers;
            set
            {
                if (Equals(_serialNumbers, value))
                    return;

                _serialNumbers = value;
                OnPropertyChanged(nameof(SerialNumbers));
            }
        }

        #endregion props

        /// <summary>
        /// True if any bit of flagToCheck is set in Flags. For a combined mask A|B this is true
        /// when only A is set, and a zero mask always gives false.
        /// </summary>
        public bool CheckFlags(CatalogItemFlags flagToCheck)
        {
            return (Flags & flagToCheck) > 0;
        }

        /// <summary>
        /// Enum.HasFlag needs every bit of flagToCheck, so for a combined mask A|B it is false when
        /// only A is set, and a zero mask always gives true.
        /// </summary>
        public bool CheckFlagsFromTaskItem(TaskItemFlags flagToCheck)
        {
            return FlagsFromTaskItem.HasFlag(flagToCheck);
        }

        /// <summary>
        /// The index keeps sibling items distinct, for example index 3 gives
        /// &lt;CatItem3&gt;…&lt;/CatItem3&gt;. The Data element gets GetFormLinkAsXml's text
        /// unescaped, as nested markup. Calling this can overwrite DataXml and raise
        /// PropertyChanged as a side effect.
        /// </summary>
        public string BuildCatalogItemDataXML(int index)
        {
            string serialNumber = SerialNumber;
            // SerialNumber takes precedence; the selected serial's SN is used only when
            // SerialNumber is null or empty.
            if (SelectedSerialNumber != null && string.IsNullOrEmpty(serialNumber))
                serialNumber = SelectedSerialNumber.SN;

            // Free-text values pass through SecurityElement.Escape, which returns null for null,
            // so a missing value or category code becomes an empty element. Quantity and the
            // other numbers use MyUtils.DoubleToString. Billable uses plain ToString, so
            // Billable is written as True or False.
            return $"<CatItem{index}>" +
                $"<Guid>{Guid}</Guid>" +
                $"{(TaskItemGuid.Equals(Guid.Empty) ? "" : $"<TaskItemGuid>{TaskItemGuid}</TaskItemGuid>")}" +
                "<Quantity>" + EldaVio.Shared.Globals.MyUtils.DoubleToString(Quantity) + "</Quantity>" +
                "<CatalogNumber>" + SecurityElement.Escape(CatalogNumber) + "</CatalogNumber>" +
                "<Price>" + EldaVio.Shared.Globals.MyUtils.DoubleToString(Price) + "</Price>" +
                "<Discount>" + EldaVio.Shared.Globals.MyUtils.DoubleToString(Discount) + "</Discount>" +
                "<TotalPrice>" + EldaVio.Shared.Globals.MyUtils.DoubleToString(TotalPrice) + "</TotalPrice>" +
                $"<Billable>{Billable}</Billable>" +
                "<MinQuantity>" + EldaVio.Shared.Globals.MyUtils.DoubleToString(MinQuantity) + "</MinQuantity>" +
                "<MaxQuantity>" + EldaVio.Shared.Globals.MyUtils.DoubleToString(MaxQuantity) + "</MaxQuantity>" +
                "<DefaultQuantity>" + EldaVio.Shared.Globals.MyUtils.DoubleToString(DefaultQuantity) + "</DefaultQuantity>" +
                "<SerialNumber>" + SecurityElement.Escape(serialNumber) + "</SerialNumber>" +
                "<AggregateNumber>" + SecurityElement.Escape(AggregateNumber) + "</AggregateNumber>" +
                $"{SelectedSerialNumber?.BuildSerialNumberDataXML()}" +
                "<CatalogCategoryCode>" + SecurityElement.Escape(CatalogCategory?.Code) + "</CatalogCategoryCode>" +
                "<Data>" + GetFormLinkAsXml() + "</Data>" +
                $"</CatItem{index}>";
        }

        /// <summary>
        /// With linked fields present, builds a Form element and stores it in DataXml; otherwise
        /// returns the current DataXml, which may be null, so the caller's Data element comes out
        /// empty.
        /// </summary>
        private string GetFormLinkAsXml()
        {
            var returnString = "";
            if (LinkedFormFieldsToSend != null && LinkedFormFieldsToSend.Count > 0)
            {
                var sb = new StringBuilder();
                // The declaration lives on the document, but converting an XDocument to a string
                // leaves it out, so the result starts at <Form>.
                var root = new XDocument { Declaration = new XDeclaration("1.0", "utf-8", "yes") };

                // The writer fills root only as it is flushed and closed, so root must be read
                // after this using block ends.
                using (XmlWriter writer = root.CreateWriter())
                {
                    writer.WriteStartElement("Form");
                    writer.WriteElementString("Guid", LinkedFormGuid.ToString());
                    // Guid and Id both carry LinkedFormGuid.
                    writer.WriteElementString("Id", LinkedFormGuid.ToString());

                    writer.WriteStartElement("Employee");
                    // The employee number comes from the global Config at build time, not from
                    // this item.
                    writer.WriteElementString("EmployeeNumber", EldaVio.Shared.Globals.Config.EmployeeNumber);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Fields");
                    foreach (FormFieldToSend formFieldToSend in LinkedFormFieldsToSend)
                    {
                        // Fields with an empty Guid are left out of the output entirely.
                        if (formFieldToSend.Guid == Guid.Empty)
                            continue;

                        writer.WriteStartElement("Field");
                        writer.WriteElementString("Guid", formFieldToSend.Guid.ToString());
                        // Label stands in for Id when ID is null or empty.
                        writer.WriteElementString("Id",
                            string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                        writer.WriteElementString("IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                        // A hidden field still sends Guid, Id and IsVisible 0, but never its
                        // values.
                        if (formFieldToSend.IsVisible)
                        {
                            // Empty values are omitted rather than written as empty elements;
                            // XmlWriter escapes the text it writes.
                            if (!string.IsNullOrEmpty(formFieldToSend.Value))
                                writer.WriteElementString("Value", formFieldToSend.Value);
                            if (!string.IsNullOrEmpty(formFieldToSend.ValueBehind))
                                writer.WriteElementString("ValueBehind", formFieldToSend.ValueBehind);
                        }

                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }

                // XDocument.ToString gives indented text of the Form element; saving it into
                // DataXml lets later calls with no linked fields return the same XML.
                returnString = $"{root}{sb}";
                DataXml = returnString;
            }

            return DataXml;
        }

        /// <summary>
        /// Replaces each placeholder with the matching property. For example, "[Number] - [Name]"
        /// with CatalogNumber A7 and Name Bolt gives "A7 - Bolt". A null property value removes its
        /// placeholder, and a null token throws.
        /// </summary>
        public string GetStringByToken(string token)
        {
            if (token.Contains("[Name]"))
            {
                token = token.Replace("[Name]", Name);
            }

            if (token.Contains("[Number]"))
            {
                token = token.Replace("[Number]", CatalogNumber);
            }

            if (token.Contains("[Notes]"))
            {
                token = token.Replace("[Notes]", Notes);
            }

            if (token.Contains("[Description]"))
            {
                token = token.Replace("[Description]", Description);
            }

            if (token.Contains("[Price]"))
            {
                // Price and the stock counts use ToString with the current culture, unlike the
                // MyUtils.DoubleToString used in the XML.
                token = token.Replace("[Price]", Price.ToString());
            }

            if (token.Contains("[UnitsInStock]"))
            {
                token = token.Replace("[UnitsInStock]", UnitsInStock.ToString());
            }

            if (token.Contains("[UnitsInPrivateStock]"))
            {
                token = token.Replace("[UnitsInPrivateStock]", UnitsInStockPrivate.ToString());
            }

            if (token.Contains("[Category]"))
            {
                // Gives an empty string when no category is attached, instead of reading Name from
                // null.
                token = token.Replace("[Category]", HasCatalogCategory ? CatalogCategory.Name : string.Empty);
            }

            return token;
        }

        /// <summary>
        /// The null-conditional call raises nothing when no listener is subscribed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
