/*
 * Builds database-table records (task files, point-of-interest files, tickets, ticket relations,
 * additional customers, bids, forms, form links and catalog item actions) from XML elements, one
 * parser per record type. Each parser reads child values as strings through
 * ElementValueOrEmptyString and, where a value must be a number, Guid or enum, swaps in a fixed
 * fallback when the text fails to parse: -1, Guid.Empty, or a None, Unknown, Pending or Disabled
 * member. Enums are stored as their int values. ParseBid does more: it needs an exact-format
 * expiration date, copies an optional work order block into its extra data fields, and reworks the
 * bid status from a BidResource block. Through its out parameter it reports whether a bid
 * acknowledgement is still needed, and it can raise the shared
 * Config.IsBidListChangedInTransactions flag. ParseForm, ParseFormLink and ParseCatalogItemAction
 * take their Guid from the caller instead of reading one from the element.
 */
using EldaVio.DataModels.DatabaseTables;
using EldaVio.DataModels.DatabaseTables.CommonTables;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.CommonTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Extensions;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Cache;
using EldaVio.Shared.Services.Http;
using EldaVio.Shared.Statics;
using SQLite;
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Xamarin.Forms;
using static EldaVio.Shared.Helpers.ApiCommandRequestHelper;
using static EldaVio.Shared.Helpers.DbHelper;

namespace EldaVio.Shared.Services
{
    public partial class TransactionsService : ITransactionsService
    {
        /// <summary>
        /// Id and TaskId fall back to -1, Guid to Guid.Empty, FileType to Unknown and Flags to None
        /// when their text does not parse. Enum.TryParse accepts a member name or numeric text, and
        /// for a flags enum a comma-separated list of names.
        /// </summary>
        TaskFile ParseTaskFile(XElement taskFile) => new TaskFile(
            !long.TryParse(taskFile.ElementValueOrEmptyString("Id"), out long taskFileId) ? (-1) : taskFileId,
            !Guid.TryParse(taskFile.ElementValueOrEmptyString("Guid"), out Guid taskFileGuid) ? (Guid.Empty) : taskFileGuid,
            taskFile.ElementValueOrEmptyString("Name"),
            taskFile.ElementValueOrEmptyString("Code"),
            taskFile.ElementValueOrEmptyString("Url"),
            !long.TryParse(taskFile.ElementValueOrEmptyString("TaskId"), out long taskId) ? (-1) : taskId,
            !Enum.TryParse(taskFile.ElementValueOrEmptyString("FileType"), out TaskFileType fileType) ? ((int)TaskFileType.Unknown) : (int)fileType,
            !Enum.TryParse(taskFile.ElementValueOrEmptyString("Flags"), out TaskFileFlags flags) ? ((int)TaskFileFlags.None) : (int)flags
        );

        /// <summary>
        /// Same fallback scheme as ParseTaskFile, but the owner is a point of interest identified
        /// by Guid, not a task identified by a long id.
        /// </summary>
        PoiFile ParsePoiFile(XElement poiFile) => new PoiFile(
            !long.TryParse(poiFile.ElementValueOrEmptyString("Id"), out long poiFileId) ? (-1) : poiFileId,
            !Guid.TryParse(poiFile.ElementValueOrEmptyString("Guid"), out Guid poiFileGuid) ? (Guid.Empty) : poiFileGuid,
            poiFile.ElementValueOrEmptyString("Name"),
            poiFile.ElementValueOrEmptyString("Code"),
            poiFile.ElementValueOrEmptyString("Url"),
            !Guid.TryParse(poiFile.ElementValueOrEmptyString("PointOfInterestGuid"), out Guid pointOfInterestGuid) ? (Guid.Empty) : pointOfInterestGuid,
            !Enum.TryParse(poiFile.ElementValueOrEmptyString("FileType"), out PoiFileType fileType) ? ((int)PoiFileType.Unknown) : (int)fileType
        );

        /// <summary>
        /// TicketNumber becomes -1 and both Guids become Guid.Empty when their text does not parse;
        /// Title is passed through as read.
        /// </summary>
        Ticket ParseTicket(XElement ticket) => new Ticket(
            !Guid.TryParse(ticket.ElementValueOrEmptyString("Guid"), out Guid ticketGuid) ? (Guid.Empty) : ticketGuid,
            !long.TryParse(ticket.ElementValueOrEmptyString("TicketNumber"), out long ticketNumber) ? (-1) : ticketNumber,
            ticket.ElementValueOrEmptyString("Title"),
            !Guid.TryParse(ticket.ElementValueOrEmptyString("PointOfInterestGuid"), out Guid pointOfInterestGuid) ? (Guid.Empty) : pointOfInterestGuid
        );

        /// <summary>
        /// All three Guids fall back to Guid.Empty, so a relation is still built even when its
        /// ticket or task reference cannot be read.
        /// </summary>
        TicketRelation ParseTicketRelation(XElement ticketRelation) => new TicketRelation(
            !Guid.TryParse(ticketRelation.ElementValueOrEmptyString("Guid"), out Guid ticketRelationGuid) ? (Guid.Empty) : ticketRelationGuid,
            !Guid.TryParse(ticketRelation.ElementValueOrEmptyString("TicketGuid"), out Guid ticketGuid) ? (Guid.Empty) : ticketGuid,
            !Guid.TryParse(ticketRelation.ElementValueOrEmptyString("TaskGuid"), out Guid taskGuid) ? (Guid.Empty) : taskGuid
        );

        /// <summary>
        /// Links a ticket to an extra point of interest; unreadable Guids become Guid.Empty, as in
        /// ParseTicketRelation.
        /// </summary>
        TicketAdditionalCustomer ParseTicketAdditionalCustomer(XElement ticketAdditionalCustomer) => new TicketAdditionalCustomer(
            !Guid.TryParse(ticketAdditionalCustomer.ElementValueOrEmptyString("Guid"), out Guid additionalCustomerGuid) ? (Guid.Empty) : additionalCustomerGuid,
            !Guid.TryParse(ticketAdditionalCustomer.ElementValueOrEmptyString("TicketGuid"), out Guid ticketGuid) ? (Guid.Empty) : ticketGuid,
            !Guid.TryParse(ticketAdditionalCustomer.ElementValueOrEmptyString("PointOfInterestGuid"), out Guid pointOfInterestGuid) ? (Guid.Empty) : pointOfInterestGuid
        );

        /// <summary>
        /// Builds a Bid from the bid element, its optional WorkOrder or Task child and its
        /// Resources block, and sets needToSendBidAck on every path.
        /// </summary>
        Bid ParseBid(XElement bid, Guid guid, out bool needToSendBidAck)
        {
            var bidGuid = !Guid.TryParse(bid.ElementValueOrEmptyString("Guid"), out Guid bidGuid1) ? (Guid.Empty) : bidGuid1;
            var description = bid.ElementValueOrEmptyString("Description");
            // Needs exactly twelve digits in day, month, four-digit year, 24-hour hour, minute
            // order with no separators; other text throws FormatException out of this method,
            // because this line is outside the try block below.
            var expirationDate = DateTime.ParseExact(bid.ElementValueOrEmptyString("ExpirationDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            var notes = bid.ElementValueOrEmptyString("Notes");
            // Text that does not parse leaves the bid Pending, and the BidResource logic below
            // starts from that value.
            var status = !Enum.TryParse(bid.ElementValueOrEmptyString("Status"), out BidStatus bidStatus) ? ((int)BidStatus.Pending) : (int)bidStatus;
            // Falls back to type 1. The BidResource step later compares this value with
            // BidType.Share and BidType.TaskShare to choose its branch.
            var type = !int.TryParse(bid.ElementValueOrEmptyString("Type"), out int bidType) ? (1) : bidType;

            // The bid's own Data1 to Data10 map one-to-one onto data1 to data10.
            var data1 = bid.ElementValueOrEmptyString("Data1");
            var data2 = bid.ElementValueOrEmptyString("Data2");
            var data3 = bid.ElementValueOrEmptyString("Data3");
            var data4 = bid.ElementValueOrEmptyString("Data4");
            var data5 = bid.ElementValueOrEmptyString("Data5");
            var data6 = bid.ElementValueOrEmptyString("Data6");
            var data7 = bid.ElementValueOrEmptyString("Data7");
            var data8 = bid.ElementValueOrEmptyString("Data8");
            var data9 = bid.ElementValueOrEmptyString("Data9");
            var data10 = bid.ElementValueOrEmptyString("Data10");

            // data11 to data52 start empty and are filled only from a work order block, so the Bid
            // constructor always receives 52 data strings.
            var data11 = string.Empty;
            var data12 = string.Empty;
            var data13 = string.Empty;
            var data14 = string.Empty;
            var data15 = string.Empty;
            var data16 = string.Empty;
            var data17 = string.Empty;
            var data18 = string.Empty;
            var data19 = string.Empty;
            var data20 = string.Empty;
            var data21 = string.Empty;
            var data22 = string.Empty;
            var data23 = string.Empty;
            var data24 = string.Empty;
            var data25 = string.Empty;
            var data26 = string.Empty;
            var data27 = string.Empty;
            var data28 = string.Empty;
            var data29 = string.Empty;
            var data30 = string.Empty;
            var data31 = string.Empty;
            var data32 = string.Empty;
            var data33 = string.Empty;
            var data34 = string.Empty;
            var data35 = string.Empty;
            var data36 = string.Empty;
            var data37 = string.Empty;
            var data38 = string.Empty;
            var data39 = string.Empty;
            var data40 = string.Empty;
            var data41 = string.Empty;
            var data42 = string.Empty;
            var data43 = string.Empty;
            var data44 = string.Empty;
            var data45 = string.Empty;
            var data46 = string.Empty;
            var data47 = string.Empty;
            var data48 = string.Empty;
            var data49 = string.Empty;
            var data50 = string.Empty;
            var data51 = string.Empty;
            var data52 = string.Empty;

            // When both children exist, WorkOrder is used and Task is ignored.
            var workOrder = bid.Element("WorkOrder") ?? bid.Element("Task");
            if (workOrder != null)
            {
                // Opsiyonel alanlar
                data11 = workOrder.ElementValueOrEmptyString("WorkOrderNumber");

                // An empty WorkOrderNumber falls back to TaskNum, which covers the Task element.
                if (string.IsNullOrEmpty(data11))
                {
                    data11 = workOrder.ElementValueOrEmptyString("TaskNum");
                }

                data12 = workOrder.ElementValueOrEmptyString("Description");
                // Work order DataN lands in data(N+12): Data1 goes to data13, Data40 goes to
                // data52. Any DataN above 40 is not read.
                data13 = workOrder.ElementValueOrEmptyString("Data1");
                data14 = workOrder.ElementValueOrEmptyString("Data2");
                data15 = workOrder.ElementValueOrEmptyString("Data3");
                data16 = workOrder.ElementValueOrEmptyString("Data4");
                data17 = workOrder.ElementValueOrEmptyString("Data5");
                data18 = workOrder.ElementValueOrEmptyString("Data6");
                data19 = workOrder.ElementValueOrEmptyString("Data7");
                data20 = workOrder.ElementValueOrEmptyString("Data8");
                data21 = workOrder.ElementValueOrEmptyString("Data9");
                data22 = workOrder.ElementValueOrEmptyString("Data10");
                data23 = workOrder.ElementValueOrEmptyString("Data11");
                data24 = workOrder.ElementValueOrEmptyString("Data12");
                data25 = workOrder.ElementValueOrEmptyString("Data13");
                data26 = workOrder.ElementValueOrEmptyString("Data14");
                data27 = workOrder.ElementValueOrEmptyString("Data15");
                data28 = workOrder.ElementValueOrEmptyString("Data16");
                data29 = workOrder.ElementValueOrEmptyString("Data17");
                data30 = workOrder.ElementValueOrEmptyString("Data18");
                data31 = workOrder.ElementValueOrEmptyString("Data19");
                data32 = workOrder.ElementValueOrEmptyString("Data20");
                data33 = workOrder.ElementValueOrEmptyString("Data21");
                data34 = workOrder.ElementValueOrEmptyString("Data22");
                data35 = workOrder.ElementValueOrEmptyString("Data23");
                data36 = workOrder.ElementValueOrEmptyString("Data24");
                data37 = workOrder.ElementValueOrEmptyString("Data25");
                data38 = workOrder.ElementValueOrEmptyString("Data26");
                data39 = workOrder.ElementValueOrEmptyString("Data27");
                data40 = workOrder.ElementValueOrEmptyString("Data28");
                data41 = workOrder.ElementValueOrEmptyString("Data29");
                data42 = workOrder.ElementValueOrEmptyString("Data30");
                data43 = workOrder.ElementValueOrEmptyString("Data31");
                data44 = workOrder.ElementValueOrEmptyString("Data32");
                data45 = workOrder.ElementValueOrEmptyString("Data33");
                data46 = workOrder.ElementValueOrEmptyString("Data34");
                data47 = workOrder.ElementValueOrEmptyString("Data35");
                data48 = workOrder.ElementValueOrEmptyString("Data36");
                data49 = workOrder.ElementValueOrEmptyString("Data37");
                data50 = workOrder.ElementValueOrEmptyString("Data38");
                data51 = workOrder.ElementValueOrEmptyString("Data39");
                data52 = workOrder.ElementValueOrEmptyString("Data40");
            }

            // Stays None unless a BidResource with a LastEntryType supplies Flags.
            var flags = BidFlags.None;

            // Assumed true. It is cleared only after LastEntryType has parsed, so a bid with no
            // usable BidResource still asks for an acknowledgement.
            needToSendBidAck = true;

            // lookup bid data from BidResource
            var resourcesElemt = bid.Element("Resources");
            string bidSpecificDataStr = null;
            if (resourcesElemt != null)
            {
                // ToString yields the serialized markup, with the Resources tags included. The
                // steps below search that text with MyUtils.GetXMLTagValue instead of walking
                // XElement children.
                bidSpecificDataStr = resourcesElemt.ToString();
            }
            // A literal text search for the opening BidResource tag. The block is also entered
            // when there is no Resources element.
            if (bidSpecificDataStr == null || bidSpecificDataStr.IndexOf("<BidResource>") != -1)
            {
                // The empty catch throws away the rest of this block but keeps changes already
                // made. If IsWinner fails to parse, flags and needToSendBidAck = false are already
                // set, and any switch result on status stays.
                try
                {
                    string bidResourceStr = MyUtils.GetXMLTagValue(bidSpecificDataStr, "BidResource");

                    // Without a LastEntryType, status, flags and the acknowledgement default all
                    // stay as they were set above.
                    if (bidResourceStr.IndexOf("<LastEntryType>") != -1)
                    {
                        // Enum.Parse throws on an unknown name, so control jumps to the catch
                        // before flags or needToSendBidAck change.
                        EntryType lastEntryType = (EntryType)Enum.Parse(typeof(EntryType), MyUtils.GetXMLTagValue(bidResourceStr, "LastEntryType"));

                        flags = !Enum.TryParse(MyUtils.GetXMLTagValue(bidResourceStr, "Flags"), out BidFlags bidFlags)
                            ? BidFlags.None : bidFlags;

                        // Reached only once LastEntryType has parsed; from here on the method
                        // reports that no acknowledgement is needed.
                        needToSendBidAck = false;

                        // Share and TaskShare bids follow the sharing rules. Every other type
                        // follows the bidding rules in the else branch.
                        if (type == (int)BidType.Share || type == (int)BidType.TaskShare)
                        {
                            switch (lastEntryType)
                            {
                                case EntryType.ShareAccepted:
                                    {
                                        if (status == (int)BidStatus.InProgress)
                                            status = (int)BidStatus.Pending;  // Kabul etmeden önce başlattıysa Pending olsun.
                                    }
                                    break;
                                case EntryType.ShareRejected:
                                    {
                                        if (status == (int)BidStatus.InProgress)
                                            status = (int)BidStatus.Pending; // Reddetmeden önce başlattıysa Pending olsun.
                                    }
                                    break;
                                case EntryType.JobCanceled:
                                    {
                                        // The |= only ever raises the shared flag, so a value set
                                        // by an earlier bid in the same pass is kept. It is raised
                                        // only when the incoming status is already JobCanceled.
                                        Config.IsBidListChangedInTransactions |= (status == (int)BidStatus.JobCanceled);
                                        break;
                                    }
                                default:
                                    break;
                            }

                            // Read for every share entry type, after the switch, so it sees any
                            // status the switch changed. Only a Closed status is remapped here:
                            // Closed with a winner becomes Won, Closed without one becomes
                            // Rejected. Both cases raise the bid-list flag.
                            if (bool.Parse(MyUtils.GetXMLTagValue(bidResourceStr, "IsWinner")))
                            {
                                // Hem kazanıp hem tamamladıysa ancak bu transactiondan sonra gelen transactionlara göre bid listi close olur.
                                // bid list kapatıldığında bu bid için otomatik olarak won a geçer.
                                // bu listede kaldığı için kapatılacak biddeki durumların hepsi closed olur.
                                // bunun da verilerdde sadece kazandınız ( won ) olarak işlenmesi gerekiyor
                                if (status == (int)BidStatus.Closed)
                                {
                                    Config.IsBidListChangedInTransactions = true;
                                    status = (int)BidStatus.Won;
                                    // bid won oldu. Paylaşan ve paylaşılanlar di listeden kaldırılıyor çünkü.
                                }
                            }
                            else
                            {
                                // gönderilen kişi durumu kapattı bid tamamlanmadığı için rejected olarak sayılacak.
                                if (status == (int)BidStatus.Closed)
                                {
                                    Config.IsBidListChangedInTransactions = true;
                                    status = (int)BidStatus.Rejected;
                                    // bid rejected oldu. Paylaşan ve paylaşılanlar di listeden kaldırılıyor çünkü.
                                }
                            }
                        }
                        else
                        {
                            // In the bidding path IsWinner is read only for BidBid, so a bad or
                            // missing IsWinner fails only that case.
                            switch (lastEntryType)
                            {
                                case EntryType.BidBid:
                                    {
                                        if (bool.Parse(MyUtils.GetXMLTagValue(bidResourceStr, "IsWinner")))
                                        {
                                            // For example, a winning BidBid with status Pending or
                                            // Closed becomes Won, while InProgress or JobCanceled
                                            // is left unchanged.
                                            if (status != (int)BidStatus.InProgress && status != (int)BidStatus.JobCanceled)
                                            {
                                                status = (int)BidStatus.Won;
                                                // bid won oldu.
                                            }
                                        }

                                        break;
                                    }
                                case EntryType.BidRejected:
                                    {
                                        // BidRejected overrides every status except InProgress,
                                        // including Won and JobCanceled.
                                        if (status != (int)BidStatus.InProgress)
                                        {
                                            status = (int)BidStatus.Rejected;
                                            // bid rejected oldu.
                                        }
                                        break;
                                    }
                                case EntryType.JobCanceled:
                                    {
                                        // Same one-way raise of the shared flag as in the share
                                        // path.
                                        Config.IsBidListChangedInTransactions |= (status == (int)BidStatus.JobCanceled);
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            // The arguments are positional and must keep this order: the bid fields, data1 to
            // data52, then flags.
            var newBid = new Bid(
                bidGuid, description, expirationDate, notes, status, type,
                data1, data2, data3, data4, data5, data6, data7, data8, data9, data10,
                data11, data12, data13, data14, data15, data16, data17, data18, data19, data20, data21, data22, data23, data24, data25, data26, data27, data28, data29, data30,
                data31, data32, data33, data34, data35, data36, data37, data38, data39, data40,
                data41, data42, data43, data44, data45, data46, data47, data48, data49, data50, data51, data52,
                flags);

            return newBid;
        }

        /// <summary>
        /// The Guid comes from the caller. A status that does not parse makes the form Disabled,
        /// and unreadable flags give None. AutoActivateFieldId is stored as raw text.
        /// </summary>
        Form ParseForm(XElement form, Guid formGuid)
        {
            Form newForm = new Form(
                formGuid,
                form.ElementValueOrEmptyString("Code"),
                form.ElementValueOrEmptyString("Name"),
                form.ElementValueOrEmptyString("Description"),
                !Enum.TryParse(form.ElementValueOrEmptyString("Status"), out FormStatus status) ? ((int)FormStatus.Disabled) : (int)status,
                !Enum.TryParse(form.ElementValueOrEmptyString("Flags"), out FormFlags flags) ? ((int)FormFlags.None) : (int)flags,
                !Guid.TryParse(form.ElementValueOrEmptyString("CategoryGuid"), out Guid categoryGuid) ? (Guid.Empty) : categoryGuid,
                form.ElementValueOrEmptyString("AutoActivateFieldId")
            );

            return newForm;
        }

        /// <summary>
        /// Unlike the Guid and enum fields, which fall back to Guid.Empty or Unknown,
        /// SpecificEntryType and OnlyIfClientHasSavedEntryOfType become null when their text does
        /// not parse. That keeps "absent" apart from any real EntryType member.
        /// </summary>
        FormLink ParseFormLink(XElement formLink, Guid formLinkGuid)
        {
            FormLink newFormLink = new FormLink(
                formLinkGuid,
                !Guid.TryParse(formLink.ElementValueOrEmptyString("FormGuid"), out Guid formGuid) ? (Guid.Empty) : formGuid,
                !Enum.TryParse(formLink.ElementValueOrEmptyString("Type"), out FormLinkType type) ? ((int)FormLinkType.Unknown) : (int)type,
                Enum.TryParse(formLink.ElementValueOrEmptyString("SpecificEntryType"), out EntryType entryType) ? entryType : (EntryType?)null,
                !Guid.TryParse(formLink.ElementValueOrEmptyString("TypeRelatedFilterGuid"), out Guid typeRelatedFilterGuid) ? (Guid.Empty) : typeRelatedFilterGuid,
                !Guid.TryParse(formLink.ElementValueOrEmptyString("ObjectGuid"), out Guid objectGuid) ? (Guid.Empty) : objectGuid,
                !Enum.TryParse(formLink.ElementValueOrEmptyString("ObjectType"), out ObjectType objectType) ? ((int)ObjectType.Unknown) : (int)objectType,
                Enum.TryParse(formLink.ElementValueOrEmptyString("OnlyIfClientHasSavedEntryOfType"), out EntryType onlyIfClientHasSavedEntryOfType) ? onlyIfClientHasSavedEntryOfType : (EntryType?)null,
                !Guid.TryParse(formLink.ElementValueOrEmptyString("OnlyIfClientHasSavedEntryOfTypeWithCatalogItemGuid"), out Guid onlyIfClientHasSavedEntryOfTypeWithCatalogItemGuid) ? (Guid.Empty) : onlyIfClientHasSavedEntryOfTypeWithCatalogItemGuid
            );

            return newFormLink;
        }

        /// <summary>
        /// Only Guid, from the caller, and Name are set; every other property keeps its default
        /// from the parameterless constructor.
        /// </summary>
        CatalogItemAction ParseCatalogItemAction(XElement catalogItemAction, Guid catalogItemActionGuid)
        {
            CatalogItemAction newCatalogItemAction = new CatalogItemAction()
            {
                Guid = catalogItemActionGuid,
                Name = catalogItemAction.ElementValueOrEmptyString("Name")
            };

            return newCatalogItemAction;
        }
    }
}
