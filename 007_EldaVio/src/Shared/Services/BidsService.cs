/*
 * Keeps a local list of bids and talks to the server about single bids. GetBids reads stored bids
 * through a filter chosen by list type. GetBidWorkOrderAsync sends a query for a bid's Guid,
 * decodes the reply and hands it to ParseBidAsync, which sets a WorkOrder or else a Task, plus any
 * Entries, on the given bid and returns it. ParseWorkOrder and ParseTask turn XML elements into
 * model objects, filling in defaults for missing fields and looking up related types and points of
 * interest through other services. SendBidAsync reports a bid action to the server, and
 * SetBidStatus and SetBidFlags change a bid and save it straight away.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Services.Network;
using EldaVio.Shared.Specifications;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace EldaVio.Shared.Services
{
    public class BidsService : IBidsService
    {
        private readonly IBidsRepository _bidsRepository;
        private readonly IWorkOrderTypesRepository _workOrderTypesRepository;
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;
        private readonly ILocationService _locationService;
        private readonly ITasksService _tasksService;
        private readonly IPoisService _poisService;

        /// <summary>
        /// All six dependencies come from the static container, so it must be built and have every
        /// interface registered before this constructor runs; Autofac's Resolve throws when a
        /// service is not registered.
        /// </summary>
        public BidsService()
        {
            _bidsRepository = IOCContainer.Container.Resolve<IBidsRepository>();
            _workOrderTypesRepository = IOCContainer.Container.Resolve<IWorkOrderTypesRepository>();
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
            _locationService = IOCContainer.Container.Resolve<ILocationService>();
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
            _poisService = IOCContainer.Container.Resolve<IPoisService>();
        }

        public List<Bid> GetBids(BidsListType bidsListType)
        {
            // The predicate stays null for any BidsListType value other than the three handled
            // cases, and it is passed to FindAll unchanged.
            System.Linq.Expressions.Expression<Func<Bid, bool>> predicate = null;
            switch (bidsListType)
            {
                case BidsListType.Open:
                    predicate = BidSpecification.IsOpen();
                    break;
                case BidsListType.Won:
                    predicate = BidSpecification.IsWon();
                    break;
                case BidsListType.NotOpenAndNotWon:
                    predicate = BidSpecification.IsNotOpenOrWon();
                    break;
            }

            // Bids are sorted by ExpirationDate in ascending order, so the bid that expires first
            // comes first.
            var bids = _bidsRepository.FindAll(predicate).OrderBy(bid => bid.ExpirationDate);

            foreach (var bid in bids)
            {
                // The display fields are set on each bid before the list is returned, so callers
                // get bids that are ready to show.
                bid.SetTitleAndIconNameAndDisplayRows();
            }

            return bids.ToList();
        }

        public async System.Threading.Tasks.Task<Bid> GetBidWorkOrderAsync(Bid bid)
        {
            // A query carries no location and an app time of 0. The body holds only the bid Guid.
            var response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.QueryBid, null, 0, string.Format("<BidGuid>{0}</BidGuid>", bid.Guid));
            // A null or empty reply yields null rather than the bid, so callers must check for
            // null before using the result.
            if (string.IsNullOrEmpty(response))
                return null;

            // The payload sits inside the reply's Data tag. It is decoded by MyUtils.DecodeData
            // before it is parsed as XML.
            return await ParseBidAsync(MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data")), bid);
        }

        public async System.Threading.Tasks.Task<bool> SendBidAsync(EntryType entryType, Bid bid)
        {
            // The last known location is sent with the message and is also used in the log line
            // below.
            var location = _locationService.GetLastKnownLocation();
            var appTime = MyUtils.GetCurrentDateTimeLong(true, false);
            var response = await _networkConnectionWrapperService.SendMessageToServerAsync(entryType, location, appTime, string.Format("<BidGuid>{0}</BidGuid>", bid.Guid));

            // A log line is written only for accept and reject actions. Other entry types are sent
            // without logging.
            if (entryType == EntryType.AcceptBid || entryType == EntryType.RejectBid)
            {
                // The location is written as longitude first, then latitude.
                var locationString = string.Format("{0},{1}", location.Longitude, location.Latitude);
                // A null Title or Description is logged as an empty string.
                Logger.GetLogger().Information("Send Bid:{EntryType} Bid Title:{BidTitle} Bid Description:{BidDescription}} AppTime:{AppTime} Expiration Date:{ExpirationDate} Location:{LocationString}", entryType, bid.Title ?? "", bid.Description ?? "", appTime, bid.ExpirationDate, locationString);
            }

            // Success only means the server returned something. Unlike GetBidWorkOrderAsync, an
            // empty string counts as success here.
            return response != null;
        }

        /// <summary>
        /// The parse runs on the thread pool through Task.Run. Values found in the reply are set on
        /// retVal, which starts as the bid that was passed in.
        /// </summary>
        private async System.Threading.Tasks.Task<Bid> ParseBidAsync(string response, Bid bid)
        {
            Bid retVal = bid;

            await System.Threading.Tasks.Task.Run(() =>
            {
                // XDocument.Parse is outside every try block. Malformed XML therefore throws out
                // of Task.Run, and the exception reaches the caller through the await.
                XDocument xDoc = XDocument.Parse(response);
                // Namespaces are stripped before the lookups below, which search by bare element
                // names.
                xDoc.StripNamespace();

                try
                {
                    try
                    {
                        // First throws when there is no WorkOrder element. ParseWorkOrder can also
                        // throw, for example on a bad date. Either failure sends control to the
                        // catch below, which tries a Task instead, so a bid gets a WorkOrder or a
                        // Task but not both from one reply.
                        var workOrder = xDoc.Descendants("WorkOrder").First();
                        if (workOrder != null)
                            retVal.WorkOrder = ParseWorkOrder(workOrder);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            // If there is no Task element, or the task fails to parse, the
                            // exception is swallowed and neither WorkOrder nor Task is set.
                            var task = xDoc.Descendants("Task").First();
                            if (task != null)
                                retVal.Task = ParseTask(task);
                        }
                        catch (Exception) { }
                    }

                    // Entry elements are collected from anywhere in the document and appended to
                    // any list the bid already has. If no Entry exists, Entries is left as it was.
                    // If one entry fails to parse, the outer catch ends the loop, and the entries
                    // added up to that point are kept.
                    foreach (var entry in xDoc.Descendants("Entry"))
                    {
                        if (retVal.Entries == null)
                            retVal.Entries = new List<Entry>();
                        retVal.Entries.Add(ParseEntry(entry));
                    }
                }
                catch (Exception) { }
            });

            return retVal;
        }

        /// <summary>
        /// The new status is saved through the repository right away, not deferred to a later save.
        /// </summary>
        public void SetBidStatus(Bid bid, BidStatus bidStatus)
        {
            bid.Status = bidStatus;
            _bidsRepository.Update(bid);
        }

        public void SetBidFlags(Bid bid, BidFlags flag)
        {
            // The flag is OR-ed into the existing flags, so earlier flags are kept and setting a
            // flag twice changes nothing. Nothing here clears a flag.
            bid.Flags |= flag;
            _bidsRepository.Update(bid);
        }

        /// <summary>
        /// Missing or unparsable fields fall back to defaults: Guid.Empty for Guids, 0 for the id
        /// and the work order number, and CreatedByOffice for the status. Text fields become empty
        /// strings.
        /// </summary>
        private WorkOrder ParseWorkOrder(XElement workOrder)
        {
            Guid guid = Guid.TryParse(workOrder.ElementValueOrEmptyString("Guid"), out Guid tempGuid) ? tempGuid : Guid.Empty;
            int id = int.TryParse(workOrder.ElementValueOrEmptyString("WorkOrderId"), out int tempInt) ? tempInt : 0;
            string description = workOrder.ElementValueOrEmptyString("Description");
            long workOrderNumber = long.TryParse(workOrder.ElementValueOrEmptyString("WorkOrderNumber"), out long tempLong) ? tempLong : 0;
            string employeename = workOrder.ElementValueOrEmptyString("EmployeeName");
            string customerName = workOrder.ElementValueOrEmptyString("CustomerName");
            string notes = workOrder.ElementValueOrEmptyString("Notes");
            Guid typeGuid = Guid.TryParse(workOrder.ElementValueOrEmptyString("WorkOrderTypeGuid"), out Guid tempGuid3) ? tempGuid3 : Guid.Empty;
            // DueDate and StartDate must be exactly 12 digits in the order day, month, four-digit
            // year, hour, minute. A missing or malformed value throws FormatException, and that
            // failure aborts the whole work order.
            DateTime dueDate = DateTime.ParseExact(workOrder.ElementValueOrEmptyString("DueDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            DateTime startDate = DateTime.ParseExact(workOrder.ElementValueOrEmptyString("StartDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            // Enum.TryParse accepts a member name or a numeric string. A number that matches no
            // named member still parses and is kept as that value.
            WorkOrderStatus status = Enum.TryParse(workOrder.ElementValueOrEmptyString("Status"), out WorkOrderStatus tempStatus) ? tempStatus : WorkOrderStatus.CreatedByOffice;
            string address = workOrder.ElementValueOrEmptyString("Address");
            string data1 = workOrder.ElementValueOrEmptyString("Data1");
            string data2 = workOrder.ElementValueOrEmptyString("Data2");
            string data3 = workOrder.ElementValueOrEmptyString("Data3");
            string data4 = workOrder.ElementValueOrEmptyString("Data4");
            string data5 = workOrder.ElementValueOrEmptyString("Data5");
            string data6 = workOrder.ElementValueOrEmptyString("Data6");
            string data7 = workOrder.ElementValueOrEmptyString("Data7");
            string data8 = workOrder.ElementValueOrEmptyString("Data8");
            string data9 = workOrder.ElementValueOrEmptyString("Data9");
            string data10 = workOrder.ElementValueOrEmptyString("Data10");
            string data11 = workOrder.ElementValueOrEmptyString("Data11");
            string data12 = workOrder.ElementValueOrEmptyString("Data12");
            string data13 = workOrder.ElementValueOrEmptyString("Data13");
            string data14 = workOrder.ElementValueOrEmptyString("Data14");
            string data15 = workOrder.ElementValueOrEmptyString("Data15");
            string data16 = workOrder.ElementValueOrEmptyString("Data16");
            string data17 = workOrder.ElementValueOrEmptyString("Data17");
            string data18 = workOrder.ElementValueOrEmptyString("Data18");
            string data19 = workOrder.ElementValueOrEmptyString("Data19");
            string data20 = workOrder.ElementValueOrEmptyString("Data20");

            var returnVal = new WorkOrder(guid, id, description, workOrderNumber, employeename, customerName, notes, dueDate, startDate, status,
                        address, typeGuid, data1, data2, data3, data4, data5, data6, data7, data8, data9, data10, data11, data12, data13, data14, data15,
                        data16, data17, data18, data19, data20);

            // The work order type is looked up in the local repository only when the XML gave a
            // valid type Guid. Otherwise WorkOrderType is not set here.
            if (typeGuid != Guid.Empty)
                returnVal.WorkOrderType = _workOrderTypesRepository.Find(WorkOrderTypeSpecification.GuidIs(typeGuid));

            // Descendants finds Task elements at any depth under the work order. Each one is
            // parsed with the work order's EmployeeName.
            foreach (var task in workOrder.Descendants("Task"))
            {
                if (returnVal.Tasks == null)
                    returnVal.Tasks = new List<DataModels.DatabaseTables.Task>();

                returnVal.Tasks.Add(ParseTask(task, employeename));
            }
            return returnVal;
        }

        /// <summary>
        /// When a caller passes a non-empty employeeName, it overrides the task's own EmployeeName
        /// element. ParseBidAsync calls this without one, so in that case the task's own value is
        /// used.
        /// </summary>
        private DataModels.DatabaseTables.Task ParseTask(XElement task, string employeeName = "")
        {
            Guid guid = Guid.TryParse(task.ElementValueOrEmptyString("Guid"), out Guid tempGuid) ? tempGuid : Guid.Empty;
            // A missing or unparsable Id becomes -1, unlike the work order id, which falls back to
            // 0.
            long taskId = long.TryParse(task.ElementValueOrEmptyString("Id"), out long tempTaskId) ? tempTaskId : -1;
            string description = task.ElementValueOrEmptyString("Description");
            // Same fixed 12-digit date format as the work order. An empty or malformed DueDate or
            // StartDate throws, and that stops the parse of the whole enclosing work order or bid.
            DateTime dueTime = DateTime.ParseExact(task.ElementValueOrEmptyString("DueDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            DateTime startTime = DateTime.ParseExact(task.ElementValueOrEmptyString("StartDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            // A status that cannot be parsed falls back to New.
            Enums.TaskStatus status = Enum.TryParse(task.ElementValueOrEmptyString("Status"), out Enums.TaskStatus tempTaskStatus) ? tempTaskStatus : Enums.TaskStatus.New;
            if (String.IsNullOrEmpty(employeeName))
            {
                employeeName = task.ElementValueOrEmptyString("EmployeeName");
            }
            string taskNum = task.ElementValueOrEmptyString("TaskNum");
            string Notes = task.ElementValueOrEmptyString("Notes");
            string Phone1 = task.ElementValueOrEmptyString("Phone1");
            string Phone2 = task.ElementValueOrEmptyString("Phone2");
            string ContactName = task.ElementValueOrEmptyString("ContactName");
            string CustomerName = task.ElementValueOrEmptyString("CustomerName");
            string ContractorName = task.ElementValueOrEmptyString("ContractorName");
            Guid PointOfInterestContactGuid = Guid.TryParse(task.ElementValueOrEmptyString("PointOfInterestContactGuid"), out Guid tempGuid2) ? tempGuid2 : Guid.Empty;
            Guid poiGuid = Guid.TryParse(task.ElementValueOrEmptyString("PointOfInterestGuid"), out Guid tempGuid3) ? tempGuid3 : Guid.Empty;
            string email = task.ElementValueOrEmptyString("Email");
            string timeWindows = task.ElementValueOrEmptyString("TimeWindows");
            string Data1 = task.ElementValueOrEmptyString("Data1");
            string Data2 = task.ElementValueOrEmptyString("Data2");
            string Data3 = task.ElementValueOrEmptyString("Data3");
            string Data4 = task.ElementValueOrEmptyString("Data4");
            string Data5 = task.ElementValueOrEmptyString("Data5");
            string Data6 = task.ElementValueOrEmptyString("Data6");
            string Data7 = task.ElementValueOrEmptyString("Data7");
            string Data8 = task.ElementValueOrEmptyString("Data8");
            string Data9 = task.ElementValueOrEmptyString("Data9");
            string Data10 = task.ElementValueOrEmptyString("Data10");
            string Data11 = task.ElementValueOrEmptyString("Data11");
            string Data12 = task.ElementValueOrEmptyString("Data12");
            string Data13 = task.ElementValueOrEmptyString("Data13");
            string Data14 = task.ElementValueOrEmptyString("Data14");
            string Data15 = task.ElementValueOrEmptyString("Data15");
            string Data16 = task.ElementValueOrEmptyString("Data16");
            string Data17 = task.ElementValueOrEmptyString("Data17");
            string Data18 = task.ElementValueOrEmptyString("Data18");
            string Data19 = task.ElementValueOrEmptyString("Data19");
            string Data20 = task.ElementValueOrEmptyString("Data20");
            string Data21 = task.ElementValueOrEmptyString("Data21");
            string Data22 = task.ElementValueOrEmptyString("Data22");
            string Data23 = task.ElementValueOrEmptyString("Data23");
            string Data24 = task.ElementValueOrEmptyString("Data24");
            string Data25 = task.ElementValueOrEmptyString("Data25");
            string Data26 = task.ElementValueOrEmptyString("Data26");
            string Data27 = task.ElementValueOrEmptyString("Data27");
            string Data28 = task.ElementValueOrEmptyString("Data28");
            string Data29 = task.ElementValueOrEmptyString("Data29");
            string Data30 = task.ElementValueOrEmptyString("Data30");
            string Data31 = task.ElementValueOrEmptyString("Data31");
            string Data32 = task.ElementValueOrEmptyString("Data32");
            string Data33 = task.ElementValueOrEmptyString("Data33");
            string Data34 = task.ElementValueOrEmptyString("Data34");
            string Data35 = task.ElementValueOrEmptyString("Data35");
            string Data36 = task.ElementValueOrEmptyString("Data36");
            string Data37 = task.ElementValueOrEmptyString("Data37");
            string Data38 = task.ElementValueOrEmptyString("Data38");
            string Data39 = task.ElementValueOrEmptyString("Data39");
            string Data40 = task.ElementValueOrEmptyString("Data40");
            string Address = task.ElementValueOrEmptyString("Address");
            string ExternalFiles = task.ElementValueOrEmptyString("ExternalFiles");
            Guid taskTypeGuid = Guid.TryParse(task.ElementValueOrEmptyString("TaskTypeGuid"), out Guid tempGuid4) ? tempGuid4 : Guid.Empty;

            // The zeros, empty strings, false, TaskFlags.None and the two trailing nulls fill
            // constructor arguments that have no counterpart in this XML.
            DataModels.DatabaseTables.Task returnVal = new DataModels.DatabaseTables.Task(guid, taskId, taskNum, description, 0, 0, status, employeeName,
                    CustomerName, poiGuid, taskTypeGuid, email, Notes, Phone1, Phone2, ContactName, timeWindows, Data1, Data2, Data3,
                    Data4, Data5, Data6, Data7, Data8, Data9, Data10, Data11, Data12, Data13, Data14, Data15, Data16, Data17, Data18,
                    Data19, Data20, Data21, Data22, Data23, Data24, Data25, Data26, Data27, Data28, Data29, Data30, Data31, Data32, Data33,
                    Data34, Data35, Data36, Data37, Data38, Data39, Data40, Address, dueTime, startTime,
                    string.Empty, false, string.Empty, string.Empty, 0, EldaVio.Shared.Enums.TaskFlags.None, 0, 0, 0, ExternalFiles, PointOfInterestContactGuid, ContractorName, null, null);
            // The task type and the POI are looked up even when their Guid is Guid.Empty. The Guid
            // is passed on unchanged, and the service's result is stored as returned.
            returnVal.TaskType = _tasksService.GetTaskType(taskTypeGuid);
            returnVal.Poi = _poisService.GetPoi(poiGuid);
            return returnVal;
        }

        /// <summary>
        /// An Entry carries only its status, time stamp and description.
        /// </summary>
        private Entry ParseEntry(XElement entry)
        {
            string description = entry.ElementValueOrEmptyString("Description");
            // TimeStamp uses the same 12-digit day-month-year-hour-minute format, and a missing
            // value throws here. In ParseBidAsync, that ends the collection of entries.
            DateTime timestamp = DateTime.ParseExact(entry.ElementValueOrEmptyString("TimeStamp"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            // An unrecognised status becomes EntryType.Unknown, so a bad status does not abort the
            // entry.
            EntryType status = Enum.TryParse(entry.ElementValueOrEmptyString("Status"), out EntryType tempStatus) ? tempStatus : EntryType.Unknown;

            return new Entry(status, timestamp, description);
        }
    }
}
