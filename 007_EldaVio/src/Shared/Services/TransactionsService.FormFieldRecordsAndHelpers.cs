/*
 * Turns XML elements into data objects (task catalog item actions, form fields, SMS templates,
 * point-of-interest contacts) and holds small nested classes that each keep captured state and run
 * one action. Every parser reads child element values as strings and falls back to a fixed default
 * when a value is missing or does not parse. The parsers share no state and can be called in any
 * order. The nested classes hold the data for a later call: deleting local file copies, starting a
 * transactions download, showing a task review notification, or sending a bid receipt.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;

namespace EldaVio.Shared.Services
{
    public partial class TransactionsService : ITransactionsService
    {
        /// <summary>
        /// Static with an initial and maximum count of 1, so every instance of the service shares
        /// one slot and at most one holder can be inside at a time.
        /// </summary>
        private static readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1, 1);
        /// <summary>
        /// The record's Guid comes from the caller, not from the XML. Each referenced guid falls
        /// back to Guid.Empty when its element is absent or not a valid guid. guid2 is only a
        /// scratch out variable: each TryParse overwrites it before the conditional reads it.
        /// </summary>
        private EldaVio.DataModels.DatabaseTables.TaskCatalogItemAction ParseTaskCatalogItemAction(System.Xml.Linq.XElement taskCatalogItemAction, System.Guid guid)
        {
            System.Guid guid2;
            return new EldaVio.DataModels.DatabaseTables.TaskCatalogItemAction
            {
                Guid = guid,
                Name = XmlExtensions.ElementValueOrEmptyString(taskCatalogItemAction, "Name"),
                TaskGuid = (System.Guid.TryParse(XmlExtensions.ElementValueOrEmptyString(taskCatalogItemAction, "TaskGuid"), out guid2) ? guid2 : System.Guid.Empty),
                CatalogItemActionGuid = (System.Guid.TryParse(XmlExtensions.ElementValueOrEmptyString(taskCatalogItemAction, "CatalogItemActionGuid"), out guid2) ? guid2 : System.Guid.Empty),
                CatalogItemGuid = (System.Guid.TryParse(XmlExtensions.ElementValueOrEmptyString(taskCatalogItemAction, "CatalogItemGuid"), out guid2) ? guid2 : System.Guid.Empty)
            };
        }
        /// <summary>
        /// Builds a FormField from a single XML element with the caller's guid. Missing or invalid
        /// numbers, guids and enums take the defaults below. A non-empty date string in the wrong
        /// format makes ParseExact throw a FormatException, which leaves this method.
        /// </summary>
        private EldaVio.Shared.DataModels.DatabaseTables.Forms.FormField ParseFormField(System.Xml.Linq.XElement formField, System.Guid guid)
        {
            Guid formGuid = Guid.TryParse(formField.ElementValueOrEmptyString("FormGuid"), out var result) ? result : Guid.Empty;
            Guid parentFieldGuid = Guid.TryParse(formField.ElementValueOrEmptyString("ParentFieldGuid"), out result) ? result : Guid.Empty;
            EldaVio.Shared.Enums.FormFieldType type;
            // Enum.TryParse accepts member names and numeric strings. On failure the type becomes
            // -1 cast to the enum. For example "Unknown" gives (FormFieldType)(-1), which may not
            // match any defined member.
            int reduced = Enum.TryParse<FormFieldType>(formField.ElementValueOrEmptyString("Type"), out type) ? (int)type : (-1);
            type = (FormFieldType)reduced;
            // Legacy signature and picture types are folded into their current values, so later
            // code only has to handle Signature and Pictures.
            if (type == FormFieldType.OldSignature)
                type = FormFieldType.Signature;
            if (type == FormFieldType.OldPictures)
                type = FormFieldType.Pictures;
            // SubType is -1 when absent or not an integer.
            int subType = int.TryParse(formField.ElementValueOrEmptyString("SubType"), out subType) ? subType : (-1);
            string id = formField.ElementValueOrEmptyString("Id");
            string label = formField.ElementValueOrEmptyString("Label");
            EldaVio.Shared.Enums.FormFieldFlags flags;
            // An absent or unparsable Flags value gives 0, meaning no flags. Enum.TryParse also
            // accepts comma-separated names, so several flags can be combined in one element.
            int reduced2reduced = Enum.TryParse<FormFieldFlags>(formField.ElementValueOrEmptyString("Flags"), out flags) ? (int)flags : 0;
            flags = (FormFieldFlags)reduced2reduced;
            string hint = formField.ElementValueOrEmptyString("Hint");
            string initialValueString = formField.ElementValueOrEmptyString("InitialValueString");
            // Parsed with the invariant culture and NumberStyles.Number, so a sign, a '.' decimal
            // point and ',' thousands separators are accepted: "1,234.5" gives 1234.5. An empty or
            // invalid value gives null.
            double? initialValueNumber = double.TryParse(formField.ElementValueOrEmptyString("InitialValueNumber"), NumberStyles.Number, CultureInfo.InvariantCulture, out var vvalue) ? vvalue : (double?)null;
            string dateTicksString = formField.ElementValueOrEmptyString("InitialValueDate");
            DateTime? initialValueDate = null;
            // Dates must be exactly twelve digits with no separators: two-digit day, two-digit
            // month, four-digit year, then 24-hour hours and minutes. An empty string leaves the
            // value null.
            if (!string.IsNullOrEmpty(dateTicksString))
                initialValueDate = DateTime.ParseExact(dateTicksString, "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            string initialValueDateOffset = formField.ElementValueOrEmptyString("InitialValueDateOffset");
            string comboBoxItems = formField.ElementValueOrEmptyString("Items");
            string comboBoxValues = formField.ElementValueOrEmptyString("Values");
            string comboBoxBillableValues = formField.ElementValueOrEmptyString("BillableValues");
            double? minValueNumber = MyUtils.TryParseStringToDoubleNullable(formField.ElementValueOrEmptyString("MinValueNumber"));
            double? maxValueNumber = MyUtils.TryParseStringToDoubleNullable(formField.ElementValueOrEmptyString("MaxValueNumber"));
            string minValueString = formField.ElementValueOrEmptyString("MinValueDate");
            DateTime? minValueDate = null;
            if (!string.IsNullOrEmpty(minValueString))
                minValueDate = DateTime.ParseExact(minValueString, "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            string maxValueString = formField.ElementValueOrEmptyString("MaxValueDate");
            DateTime? maxValueDate = null;
            if (!string.IsNullOrEmpty(maxValueString))
                maxValueDate = DateTime.ParseExact(maxValueString, "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            // A length outside the short range, such as "40000", fails TryParse and becomes null,
            // the same as a missing value.
            short? minLength = short.TryParse(formField.ElementValueOrEmptyString("MinLength"), out var minLengthValue) ? minLengthValue : (short?)null;
            short? maxLength = short.TryParse(formField.ElementValueOrEmptyString("MaxLength"), out var maxLengthValue) ? maxLengthValue : (short?)null;
            string minLengthExpression = formField.ElementValueOrEmptyString("MinLengthExpression");
            string maxLengthExpression = formField.ElementValueOrEmptyString("MaxLengthExpression");
            // Order defaults to 0, IconSetId to -1 and FileSizeLimit to 1 when the element is
            // absent or invalid.
            int order = int.TryParse(formField.ElementValueOrEmptyString("Order"), out order) ? order : 0;
            long iconSetId = long.TryParse(formField.ElementValueOrEmptyString("IconSetId"), out iconSetId) ? iconSetId : -1;
            Guid formDataTableGuid = Guid.TryParse(formField.ElementValueOrEmptyString("FormDataTableGuid"), out result) ? result : Guid.Empty;
            string visibleExpression = formField.ElementValueOrEmptyString("VisibleExpression");
            string limitToPoiCustomerNumber = formField.ElementValueOrEmptyString("LimitToPoiCustomerNumber");
            Guid limitToCatalogCategoryGuid = Guid.TryParse(formField.ElementValueOrEmptyString("LimitToCatalogCategoryGuid"), out result) ? result : Guid.Empty;
            string limitToCatalogCategoryCode = formField.ElementValueOrEmptyString("LimitToCatalogCategoryCode");
            string fileType = formField.ElementValueOrEmptyString("FileType");
            string url = formField.ElementValueOrEmptyString("Url");
            string postParameter = formField.ElementValueOrEmptyString("PostParameter");
            int fileSizeLimit = int.TryParse(formField.ElementValueOrEmptyString("FileSizeLimit"), out fileSizeLimit) ? fileSizeLimit : 1;
            string autoPostbackFieldId = formField.ElementValueOrEmptyString("AutoPostbackFieldId");
            string validationExpression = formField.ElementValueOrEmptyString("ValidationExpression");
            string readonlyExpression = formField.ElementValueOrEmptyString("ReadOnlyExpression");
            string requiredExpression = formField.ElementValueOrEmptyString("RequiredExpression");
            string additionalSettings = formField.ElementValueOrEmptyString("AdditionalSettings");
            string okExpression = formField.ElementValueOrEmptyString("OkExpression");
            string warningExpression = formField.ElementValueOrEmptyString("WarningExpression");
            string color = formField.ElementValueOrEmptyString("Color");
            int maxMinutesAgePictureFromGallery = int.TryParse(formField.ElementValueOrEmptyString("MaxMinutesAgePictureFromGallery"), out maxMinutesAgePictureFromGallery) ? maxMinutesAgePictureFromGallery : (-1);
            // A missing, invalid or explicit -1 value becomes int.MaxValue. An explicit
            // int.MaxValue is lowered to int.MaxValue - 1, so after this step int.MaxValue appears
            // only in the missing or -1 case.
            if (maxMinutesAgePictureFromGallery == (-1))
                maxMinutesAgePictureFromGallery = int.MaxValue;
            else if (maxMinutesAgePictureFromGallery == int.MaxValue)
                maxMinutesAgePictureFromGallery = int.MaxValue - 1;
            // The input mask is rewritten character by character into another mask syntax: '9'
            // becomes '#', '?' becomes 'A', 'C' becomes '?', and all other characters are copied
            // unchanged.
            string inputMask = formField.ElementValueOrEmptyString("InputMask");
            bool allowOnlyOneCharInFront = false;
            StringBuilder inputMaskBuilder = new StringBuilder();
            // An empty mask skips the loop and stays empty.
            if (inputMask != null && inputMask.Length > 0)
            {
                // Example trace: "99\9-??C" becomes "##\9-AA?". The escaped 9 is copied as a
                // literal digit, not turned into '#'.
                foreach (char i in inputMask)
                {
                    // The character right after a backslash is copied verbatim, whatever it is. A
                    // trailing backslash is simply appended with nothing after it.
                    if (allowOnlyOneCharInFront)
                    {
                        inputMaskBuilder.Append(i);
                        allowOnlyOneCharInFront = false;
                        continue;
                    }

                    switch (i)
                    {
                        case '9':
                            inputMaskBuilder.Append('#');
                            break;
                        case '?':
                            inputMaskBuilder.Append('A');
                            break;
                        // The backslash itself is kept in the output, so the escape survives in
                        // the translated mask.
                        case '\\':
                            inputMaskBuilder.Append(i);
                            allowOnlyOneCharInFront = true;
                            break;
                        case 'C':
                            inputMaskBuilder.Append('?');
                            break;
                        default:
                            inputMaskBuilder.Append(i);
                            break;
                    }
                }
                inputMask = inputMaskBuilder.ToString();
            }

            // The arguments follow the FormField constructor's parameter order, not the order the
            // values were read in. For example, maxLength comes before initialValueDate and
            // minLength comes after maxValueDate, so any new argument must be placed by the
            // constructor's signature.
            return new EldaVio.Shared.DataModels.DatabaseTables.Forms.FormField(guid, formGuid, 
                            parentFieldGuid, type, subType, id, label, flags, hint, initialValueString, 
                            initialValueNumber, maxLength, initialValueDate, initialValueDateOffset, 
                            comboBoxItems, comboBoxValues, comboBoxBillableValues, minValueNumber, 
                            maxValueNumber, minValueDate, maxValueDate, minLength, order, formDataTableGuid, 
                            visibleExpression, limitToPoiCustomerNumber, limitToCatalogCategoryGuid, 
                            limitToCatalogCategoryCode, fileType, fileSizeLimit, url, postParameter, 
                            autoPostbackFieldId, validationExpression, readonlyExpression, requiredExpression, 
                            additionalSettings, minLengthExpression, maxLengthExpression, iconSetId, 
                            okExpression, warningExpression, maxMinutesAgePictureFromGallery, inputMask, color);
        }
        /// <summary>
        /// The template text comes from the "SmsTemplate" child element. The Id falls back to 0
        /// when it is absent or not a long, and the constructor takes the text before the id.
        /// </summary>
        private EldaVio.Shared.DataModels.DatabaseTables.SmsTemplate ParseSmsTemplate(System.Xml.Linq.XElement smsTemplate)
        {
            long num;
            if (!long.TryParse(smsTemplate.ElementValueOrEmptyString("Id"), out num))
            {
                num = 0;
            }
            return new EldaVio.Shared.DataModels.DatabaseTables.SmsTemplate(smsTemplate.ElementValueOrEmptyString("SmsTemplate"), num);
        }
        /// <summary>
        /// Every string field is read as-is, with whatever ElementValueOrEmptyString returns for an
        /// absent element. The contact's own guid and its point-of-interest guid fall back to
        /// Guid.Empty, reusing one scratch out variable.
        /// </summary>
        private EldaVio.Shared.DataModels.DatabaseTables.PoiContact ParsePoiContact(System.Xml.Linq.XElement poiContact)
        {
            Guid guid;
            Guid id = (System.Guid.TryParse(XmlExtensions.ElementValueOrEmptyString(poiContact, "Guid"), out guid) ? guid : System.Guid.Empty);
            string name = XmlExtensions.ElementValueOrEmptyString(poiContact, "Name");
            string code = XmlExtensions.ElementValueOrEmptyString(poiContact, "Code");
            string businessPhone = XmlExtensions.ElementValueOrEmptyString(poiContact, "BusinessPhone");
            string fax = XmlExtensions.ElementValueOrEmptyString(poiContact, "Fax");
            string mobilePhone = XmlExtensions.ElementValueOrEmptyString(poiContact, "MobilePhone");
            string email = XmlExtensions.ElementValueOrEmptyString(poiContact, "Email");
            string emails2 = XmlExtensions.ElementValueOrEmptyString(poiContact, "Emails2");
            string jobTitle = XmlExtensions.ElementValueOrEmptyString(poiContact, "JobTitle");
            Guid poiGuid = (System.Guid.TryParse(XmlExtensions.ElementValueOrEmptyString(poiContact, "PointOfInterestGuid"), out guid) ? guid : System.Guid.Empty);
            string street = XmlExtensions.ElementValueOrEmptyString(poiContact, "Street");
            string houseNumber = XmlExtensions.ElementValueOrEmptyString(poiContact, "HouseNumber");
            string city = XmlExtensions.ElementValueOrEmptyString(poiContact, "City");
            string state = XmlExtensions.ElementValueOrEmptyString(poiContact, "State");
            string zip = XmlExtensions.ElementValueOrEmptyString(poiContact, "Zip");
            // IsPrimary and AuthorizedSignatory are true only when the value parses to exactly 1.
            // Values such as "true", "2" or an absent element all give false.
            int tmpIsPrimary = int.TryParse(XmlExtensions.ElementValueOrEmptyString(poiContact, "IsPrimary"), out tmpIsPrimary) ? tmpIsPrimary : 0;
            bool isPrimary = tmpIsPrimary == 1;
            int tmpInt1 = int.TryParse(XmlExtensions.ElementValueOrEmptyString(poiContact, "AuthorizedSignatory"), out tmpInt1) ? tmpInt1 : 0;
            bool authorizedSignatory = tmpInt1 == 1;
            string data1 = XmlExtensions.ElementValueOrEmptyString(poiContact, "Data1");
            string data2 = XmlExtensions.ElementValueOrEmptyString(poiContact, "Data2");
            string data3 = XmlExtensions.ElementValueOrEmptyString(poiContact, "Data3");
            string data4 = XmlExtensions.ElementValueOrEmptyString(poiContact, "Data4");
            string data5 = XmlExtensions.ElementValueOrEmptyString(poiContact, "Data5");
            string data6 = XmlExtensions.ElementValueOrEmptyString(poiContact, "Data6");
            string data7 = XmlExtensions.ElementValueOrEmptyString(poiContact, "Data7");
            string data8 = XmlExtensions.ElementValueOrEmptyString(poiContact, "Data8");
            string data9 = XmlExtensions.ElementValueOrEmptyString(poiContact, "Data9");
            string data10 = XmlExtensions.ElementValueOrEmptyString(poiContact, "Data10");
            // The constructor's order differs from the reading order (email, emails2 and jobTitle
            // come before the phone numbers), so match arguments to the parameter list, not to the
            // lines above.
            return new EldaVio.Shared.DataModels.DatabaseTables.PoiContact(id, name, code, email, emails2, jobTitle, poiGuid, businessPhone, mobilePhone, fax, street, houseNumber, city, state, zip, isPrimary, authorizedSignatory, data1, data2, data3, data4, data5, data6, data7, data8, data9, data10);
        }

        /// <summary>
        /// A parameterless wrapper, so the catalog update can be passed wherever an Action-shaped
        /// callback is needed.
        /// </summary>
        private void OnUpdatePrivateCatalogItems()
        {
            UpdatePrivateCatalogItems();
        }
        /// <summary>
        /// Holds a single instance, created once by the static constructor, whose method removes
        /// local copies of an external file.
        /// </summary>
        [System.Serializable]
        private sealed class ExternalFileCleanup
        {
            public static readonly TransactionsService.ExternalFileCleanup Instance;

            public static Action<EldaVio.Shared.DataModels.ExternalFile> DeleteLocalCopiesAction;

            static ExternalFileCleanup()
            {
                TransactionsService.ExternalFileCleanup.Instance = new TransactionsService.ExternalFileCleanup();
            }

            internal void DeleteLocalCopies(EldaVio.Shared.DataModels.ExternalFile file)
            {
                // Both paths combine the external storage root, a fixed folder name and the file's
                // Name, so the same name is deleted from both folders.
                string text = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/OTFiles", file.Name);
                string text2 = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/Download", file.Name);
                // Both deletions share one try block, so an exception from the first path skips
                // the second. Any exception is caught and ignored, and File.Delete does not throw
                // just because a file does not exist.
                try
                {
                    System.IO.File.Delete(text);
                    System.IO.File.Delete(text2);
                }
                catch (System.Exception)
                {
                }
            }
        }
        /// <summary>
        /// Captures the service and the pre-deleted forms string so the download can run later
        /// through Run. Both fields must be assigned before Run, or Run dereferences a null
        /// service.
        /// </summary>
        private sealed class TransactionsDownload
        {
            public string preDeletedFormsToInclude;

            public TransactionsService service;

            internal void Run()
            {
                // The captured string is handed on unchanged. How it is interpreted is decided by
                // the download method.
                service.DownloadAndParseTransactionsUsingProducerConsumerDesignPattern(this.preDeletedFormsToInclude);
            }
        }
        /// <summary>
        /// Keeps the rejected task's text so the notification can be shown later through Show.
        /// </summary>
        private sealed class TaskRejectedNotice
        {
            public string taskRejected;

            internal void Show()
            {
                // The task text fills the {0} placeholder of the localized format string.
                EldaVio.Shared.Globals.MyUtils.ShowNotification(string.Format(EldaVio.Globals.Strings.TaskXIsRejectedAfterReview, this.taskRejected), true);
            }
        }
        /// <summary>
        /// Keeps the approved task's text for a later call to Show, which fills the localized
        /// approval message the same way.
        /// </summary>
        private sealed class TaskApprovedNotice
        {
            public string taskApproved;

            internal void Show()
            {
                EldaVio.Shared.Globals.MyUtils.ShowNotification(string.Format(EldaVio.Globals.Strings.TaskXWasApprovedAndClosed, this.taskApproved), true);
            }
        }
        /// <summary>
        /// Carries a bid and the owning service so that the receipt can be sent asynchronously
        /// later.
        /// </summary>
        private sealed class BidReceipt
        {
            public EldaVio.Shared.DataModels.DatabaseTables.Bid bid;

            public TransactionsService service;

            internal async System.Threading.Tasks.Task SendAsync()
            {
                // Sends the bid with entry type BidReceivedByApp through the service's bids
                // service. Awaiting it passes any exception from the send back to the caller of
                // SendAsync.
                await this.service._bidsService.SendBidAsync(EldaVio.Shared.Enums.EntryType.BidReceivedByApp, this.bid);
            }
        }
    }
}
