// Stands in for the back-end server's request handling: every request the app sends, dispatched on the entry type code of its request line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace EldaVio.Server
{
    public partial class BackEnd
    {
        /// <summary>
        /// The task status each task entry sets, as the app's TasksService.SetTaskStatus sets it
        /// on the device.
        /// </summary>
        static readonly Dictionary<string, string> StatusByEntry = new Dictionary<string, string>
        {
            ["ConfirmTask"] = "Acknowledged", ["TaskLoading"] = "Loading", ["StartTask"] = "InProgress",
            ["EnRouteToTask"] = "EnRoute", ["ArrivedToTask"] = "Arrived", ["TaskUnloading"] = "Unloading",
            ["ReadyForReview"] = "ReadyForReview", ["SuspendTask"] = "Suspended", ["CloseTask"] = "Closed",
            ["SuspendAndCloseTask"] = "Closed", ["TaskNotDone"] = "NotDone", ["DeclineTask"] = "Decline",
            ["Custom1"] = "Custom1", ["Custom2"] = "Custom2", ["Custom3"] = "Custom3", ["Custom4"] = "Custom4",
        };

        /// <summary>
        /// Task element names of the task list reply (RequestTaskList2) where they differ from the
        /// transaction's.
        /// </summary>
        static readonly Dictionary<string, string> TaskListNames = new Dictionary<string, string>
        {
            ["Description"] = "DESCRIPTION", ["TaskNum"] = "TASKNUM", ["EmployeeName"] = "EMPLOYEENAME",
            ["ContractorName"] = "CONTRACTORNAME", ["Notes"] = "NOTES", ["Phone1"] = "COORDINATIONPHONE",
            ["Phone2"] = "COORDINATIONPHONE2", ["ContactName"] = "CONTACTNAME", ["Address"] = "ADDRESS",
            ["Status"] = "STATUS", ["CustomerName"] = "CUSTOMERNAME", ["PointOfInterestGuid"] = "CustomerPoiGuid",
            ["TaskTypeGuid"] = "CategoryGuid", ["DueDate"] = "DUEDATEFROMEPOCH", ["StartDate"] = "STARTDATEFROMEPOCH",
        };

        static readonly string[] FinishedStatuses = { "Closed", "NotDone", "Canceled", "Decline" };

        readonly HashSet<string> _routeJobs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Answers one request line. An unknown device gets "????????"; an entry is stored, applied
        /// to the data and acknowledged, and gets the empty body the app takes as accepted.
        /// </summary>
        public string Handle(string line)
        {
            var request = Request.Parse(line);
            lock (Lock)
            {
                Console.WriteLine($"{DateTime.Now:HH:mm:ss} {request.TypeName} ({request.Code:X}) from {(request.UniqueId == "" ? "a new device" : request.UniqueId)}{(request.Beacons == "" ? "" : " beacons " + request.Beacons)}");
                if (request.TypeName == "VerifyInvitationNumber")
                {
                    return Register(request.Payload);
                }
                if (!Devices.TryGetValue(request.UniqueId, out var device))
                {
                    return "????????";
                }

                device.LastSeen = Wire.Now();
                device.Battery = request.Battery;
                if (request.HasLocation)
                {
                    device.Latitude = request.Latitude;
                    device.Longitude = request.Longitude;
                    device.LocationTime = Wire.Now();
                }

                var p = request.Payload;
                var hex = request.Code.ToString("X");
                switch (request.TypeName)
                {
                    case "RequestConfig":
                        return Config(device, p);
                    case "DownloadFull":
                    case "DownloadTransactions":
                        return Wire.Reply(hex, Transactions(device, p));
                    case "RequestEMPList":
                        return Wire.Reply(hex, "<Employees>" + string.Concat(Col("Employees").Where(e => !string.Equals(Str(e, "Guid"), device.EmployeeGuid, StringComparison.OrdinalIgnoreCase))
                            .Select(e => "<E>" + Wire.Element("G", Str(e, "Guid")) + Wire.Element("N", Str(e, "Name")) + "</E>")) + "</Employees>");
                    case "RequestTaskList2":
                        return Wire.Reply(hex, TaskList(device, p));
                    case "ReopenTask":
                        return Wire.Reply(hex, ReopenTask(Find("Tasks", "Guid", Wire.Tag(p, "TaskGuid"))));
                    case "ReorderTasks":
                        Reorder(p.Split(',').Select(g => Find("Tasks", "Guid", g.Trim())).Where(t => t != null).ToList());
                        return "";
                    case "RequestLastTaskEntry":
                        return LastTaskEntry(p);
                    case "RequestLastTaskEntryFile":
                        return Entries.Any(e => e.Guid == Wire.Tag(p, "EntryGuid")) && Files.TryGetValue(Wire.Tag(p, "FileGuid"), out var entryFile)
                            ? Wire.Reply("CF", "<File>" + Wire.Element("Data", Convert.ToBase64String(entryFile.Bytes)) + "</File>")
                            : Wire.Reply(hex, "");
                    case "RequestAttendanceLog":
                        return Wire.Reply(hex, AttendanceLog(device, p));
                    case "OptimizeTaskRoute":
                        return Wire.Reply(hex, OptimizeRoute(device, p));
                    case "QueryRouteOptimizeStatus":
                        // 3 is Complete; an unknown job is reported as Aborted (4).
                        return Wire.Reply(hex, Wire.Element("Status", _routeJobs.Contains(Wire.Tag(p, "JobGuid")) ? "3" : "4") + Wire.Element("Progress", "100"));
                    case "QueryBid":
                        return Wire.Reply(hex, QueryBid(Find("Bids", "Guid", Wire.Tag(p, "BidGuid"))));
                    case "PrepareTaskExternalFileForDownload":
                        return Wire.Reply(hex, DownloadGuid(Col("TaskFiles").FirstOrDefault(f => Str(f, "TaskId") == Str(Find("Tasks", "Guid", Wire.Tag(p, "TaskGuid")), "Id")
                            && (Str(f, "Code") == Wire.Tag(p, "FileId") || Str(f, "Id") == Wire.Tag(p, "FileId")))));
                    case "PreparePointOfInterestExternalFileForDownload":
                        return Wire.Reply(hex, DownloadGuid(Col("PoiFiles").FirstOrDefault(f => string.Equals(Str(f, "PointOfInterestGuid"), Wire.Tag(p, "PoiGuid"), StringComparison.OrdinalIgnoreCase)
                            && Str(f, "Code") == Wire.Tag(p, "FileId"))));
                    case "RequestTaskCustomerVisits":
                        return Wire.Reply(hex, CustomerVisits(Find("Tasks", "Guid", Wire.Tag(p, "TaskGuid"))));
                    case "RequestTaskDetailedEntryReport":
                        return Wire.Reply(hex, TaskReport(Find("Tasks", "Guid", Wire.Tag(p, "TaskGuid"))));
                    case "ReviewAndSignPDF":
                        // Only the document to sign: the entry itself (acknowledged then) follows once signed.
                        // The form's ReviewAndSignPDF field says how many signatures the document takes,
                        // and how many links (to the terms) it carries.
                        var formGuid = Wire.Tag(Wire.Tag(p, "Form"), "Guid");
                        var reviewFields = Col("FormFields").OfType<JsonObject>().Where(f => Str(f, "FormGuid") == formGuid && Str(f, "Type") == "ReviewAndSignPDF").ToList();
                        var signatures = reviewFields.Sum(f => int.TryParse(Str(f, "SignatureFields"), out var n) ? n : 0);
                        var links = reviewFields.Sum(f => int.TryParse(Str(f, "Links"), out var n) ? n : 0);
                        return Wire.Reply(hex, Report("Review " + Str(Find("Forms", "Guid", formGuid), "Name"), FieldLines(p), signatures, links));
                    case "RequestChatSettings":
                        // The company's chat settings (XML content); CC: the company has no chat.
                        var chat = Str(Data["Company"], "ChatSettings");
                        return chat == "" ? "<MsgType>CC</MsgType>" : Wire.Reply(hex, "<ChatSettings>" + chat + "</ChatSettings>");
                    case "RequestOAuthCallbackSettings":
                        return Wire.Reply(hex, OAuthCallbackSettings(device));
                    case "GetCurrentTime":
                        return Wire.Reply(hex, Wire.Element("UtcNow", Wire.Now().ToString()));
                    case "SetMyCMID":
                        device.Cmid = p;
                        return "";
                    case "ActiveDevices":
                    case "ActiveDevices4Col":
                        return Wire.Reply(hex, ActiveDevices(p));
                    case "RequestNewSequentialNumber":
                        return Wire.Reply(hex, NewSequentialNumber(Wire.Tag(p, "FormFieldGuid")));
                    case "QueryTemporaryFileExists":
                        return Wire.Reply(hex, Wire.Element("Exists", Files.ContainsKey(FileGuidOf(p)) ? "1" : "0"));
                    case "AddTemporaryFile":
                    case "AddTemporaryFileChunk":
                    case "AddTemporaryFileChunkWithOffset":
                        AddTemporaryFile(p);
                        return "";
                    default:
                        return Accept(device, request);
                }
            }
        }

        /// <summary>
        /// VerifyInvitationNumber: a known invitation or connection code registers a new device for
        /// its employee, and the device's id comes back as DevIP.
        /// </summary>
        string Register(string code)
        {
            if (!_connectionCodes.TryGetValue(code.Trim(), out var employeeGuid))
            {
                return "????????";
            }

            var device = new Device { Id = Guid.NewGuid().ToString(), EmployeeGuid = employeeGuid, LastSeen = Wire.Now() };
            Devices[device.Id] = device;
            Console.WriteLine($"Device {device.Id} registered for {Str(Employee(employeeGuid), "Name")}");
            return Wire.Reply(((int)Shared.Enums.EntryType.VerifyInvitationNumber).ToString("X"), Wire.Element("DevIP", device.Id));
        }

        /// <summary>
        /// Stores an entry, applies it to the data, and queues the AckEntry transaction for the
        /// EntryAckGuid it carries.
        /// </summary>
        string Accept(Device device, Request request)
        {
            var p = request.Payload;
            var taskNum = Wire.Tag(p, "TaskNum");
            var task = Find("Tasks", "Guid", Wire.Tag(p, "TaskGuid")) ?? (taskNum != "" ? Find("Tasks", "TaskNum", taskNum) : null);
            var entry = new Entry
            {
                Guid = Guid.NewGuid().ToString(),
                DeviceId = device.Id,
                EmployeeGuid = device.EmployeeGuid,
                Type = request.TypeName,
                Code = request.Code,
                Time = request.AppTime > 0 ? request.AppTime : Wire.Now(),
                TaskGuid = Str(task, "Guid"),
                BidGuid = Wire.Tag(p, "BidGuid"),
                FormGuid = Wire.Tag(Wire.Tag(p, "Form"), "Guid"),
                Beacons = request.Beacons,
                Payload = p,
            };
            foreach (Match file in Regex.Matches(p, @"<File(\d+)Guid>(.*?)</File\1Guid>"))
            {
                entry.Files.Add((file.Groups[2].Value, Wire.Tag(p, $"File{file.Groups[1].Value}Name")));
            }
            Entries.Add(entry);

            if (task != null && StatusByEntry.TryGetValue(request.TypeName, out var status))
            {
                task["Status"] = status;
                Changed("Tasks", task);
            }
            switch (request.TypeName)
            {
                case "ReassignTask":
                    if (task != null)
                    {
                        Reassign(task, Wire.Tag(p, "NewEmployeeGuid"));
                    }
                    break;
                case "CreateTask":
                    CreateTask(device, XElement.Parse("<P>" + Wire.Tag(p, "CreateTaskParameters") + "</P>"));
                    break;
                case "AddPoi":
                    AddPoi(request, XElement.Parse("<P>" + Wire.Tag(p, "CreatePoiParameters") + "</P>"));
                    break;
                case "AcceptBid":
                case "ConditionallyAcceptBid":
                case "RejectBid":
                    AnswerBid(device, request.TypeName, Find("Bids", "Guid", entry.BidGuid));
                    break;
                case "EmergencyResponse":
                    Console.WriteLine($"EMERGENCY from {Str(Employee(device.EmployeeGuid), "Name")} at {request.Latitude},{request.Longitude}");
                    break;
            }

            var ackGuid = Wire.Tag(p, "EntryAckGuid");
            if (ackGuid != "")
            {
                Ack(device, ackGuid);
            }
            return "";
        }

        string ReopenTask(JsonObject task)
        {
            if (task == null)
            {
                return "";
            }
            task["Status"] = "New";
            Changed("Tasks", task);
            return Wire.Element("TaskGuid", Str(task, "Guid"));
        }

        void Reorder(List<JsonObject> tasks)
        {
            for (var i = 0; i < tasks.Count; i++)
            {
                tasks[i]["OrderInRoute"] = i;
                Changed("Tasks", tasks[i]);
            }
        }

        void Reassign(JsonObject task, string employeeGuid)
        {
            var former = Str(task, "EmployeeGuid");
            task["EmployeeGuid"] = employeeGuid;
            task["EmployeeName"] = Str(Employee(employeeGuid), "Name");
            if (former != "" && !string.Equals(former, employeeGuid, StringComparison.OrdinalIgnoreCase))
            {
                TaskLeft(task, former);
            }
            Changed("Tasks", task);
        }

        /// <summary>
        /// CreateTask: StartDate comes in DateTime ticks and Duration in hours, a fraction written
        /// with a decimal point.
        /// </summary>
        void CreateTask(Device device, XElement parameters)
        {
            var start = new DateTime(long.Parse((string)parameters.Element("StartDate")));
            var hours = double.TryParse((string)parameters.Element("Duration"), NumberStyles.Float, CultureInfo.InvariantCulture, out var duration) && duration > 0 ? duration : 1;
            var customer = Find("Pois", "Guid", (string)parameters.Element("CustomerGuid") ?? "");
            var tasks = Col("Tasks").OfType<JsonObject>().ToList();
            var task = new JsonObject
            {
                ["Guid"] = Guid.NewGuid().ToString(),
                ["Id"] = tasks.Select(t => long.TryParse(Str(t, "Id"), out var id) ? id : 0).DefaultIfEmpty().Max() + 1,
                ["TaskNum"] = (tasks.Select(t => long.TryParse(Str(t, "TaskNum"), out var n) ? n : 0).DefaultIfEmpty().Max() + 1).ToString(),
                ["Description"] = (string)parameters.Element("Description") ?? "",
                ["TaskTypeGuid"] = (string)parameters.Element("CategoryGuid") ?? "",
                ["Status"] = "New",
                ["EmployeeGuid"] = device.EmployeeGuid,
                ["EmployeeName"] = Str(Employee(device.EmployeeGuid), "Name"),
                ["StartDate"] = Wire.FormatDate(start),
                ["DueDate"] = Wire.FormatDate(start.AddHours(hours)),
                ["PointOfInterestGuid"] = Str(customer, "Guid"),
                ["CustomerName"] = Str(customer, "Name"),
                ["X"] = Str(customer, "X"),
                ["Y"] = Str(customer, "Y"),
            };
            Col("Tasks").Add(task);
            Changed("Tasks", task);
        }

        /// <summary>
        /// AddPoi: the new point takes the parameters as they came, at the sender's location.
        /// </summary>
        void AddPoi(Request request, XElement parameters)
        {
            var poi = new JsonObject { ["Guid"] = Guid.NewGuid().ToString() };
            foreach (var element in parameters.Elements())
            {
                poi[element.Name.LocalName] = element.Value;
            }
            poi["X"] = request.Longitude.ToString(CultureInfo.InvariantCulture);
            poi["Y"] = request.Latitude.ToString(CultureInfo.InvariantCulture);
            Col("Pois").Add(poi);
            Changed("Pois", poi);
        }

        /// <summary>
        /// A bid reply is kept as the employee's BidResource. The first plain acceptance wins the
        /// bid, which closes, and its task is assigned to the winner.
        /// </summary>
        void AnswerBid(Device device, string type, JsonObject bid)
        {
            if (bid == null)
            {
                return;
            }

            if (bid["Resources"] is not JsonObject resources)
            {
                resources = new JsonObject();
                bid["Resources"] = resources;
            }
            var winner = type == "AcceptBid" && !resources.Any(r => Str(r.Value, "IsWinner") == "true");
            resources[device.EmployeeGuid] = new JsonObject
            {
                ["LastEntryType"] = type == "RejectBid" ? "BidRejected" : "BidBid",
                ["IsWinner"] = winner ? "true" : "false",
            };
            var task = Find("Tasks", "Guid", Str(bid, "TaskGuid"));
            if (winner && task != null)
            {
                Reassign(task, device.EmployeeGuid);
            }
            if (winner)
            {
                bid["Status"] = "Closed";
            }
            Changed("Bids", bid);
        }

        /// <summary>
        /// RequestTaskList2: an employee's tasks, the unassigned tasks, or the sender's closed or
        /// not done tasks due between FromDay and ToDay days from today.
        /// </summary>
        string TaskList(Device device, string p)
        {
            var tasks = Col("Tasks").OfType<JsonObject>();
            if (Wire.Tag(p, "UnassignedTasks") == "1")
            {
                tasks = tasks.Where(t => Str(t, "EmployeeGuid") == "");
            }
            else if (Wire.Tag(p, "EmployeeGuid") != "")
            {
                tasks = tasks.Where(t => string.Equals(Str(t, "EmployeeGuid"), Wire.Tag(p, "EmployeeGuid"), StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                var statuses = Wire.Tag(p, "OnlyClosed") == "1" ? new[] { "Closed" } : Wire.Tag(p, "OnlyNotDone") == "1" ? new[] { "NotDone" } : new[] { "Closed", "NotDone" };
                var from = DateTime.Today.AddDays(int.TryParse(Wire.Tag(p, "FromDay"), out var fromDay) ? fromDay : 0);
                var to = DateTime.Today.AddDays((int.TryParse(Wire.Tag(p, "ToDay"), out var toDay) ? toDay : 0) + 1);
                tasks = tasks.Where(t => string.Equals(Str(t, "EmployeeGuid"), device.EmployeeGuid, StringComparison.OrdinalIgnoreCase)
                    && statuses.Contains(Str(t, "Status")) && Wire.ParseDate(Str(t, "DueDate")) >= from && Wire.ParseDate(Str(t, "DueDate")) < to);
            }

            var search = Wire.Tag(p, "SearchString");
            if (search != "")
            {
                tasks = tasks.Where(t => t.Any(property => property.Value?.ToString().Contains(search, StringComparison.OrdinalIgnoreCase) == true));
            }
            var list = tasks.Take(int.TryParse(Wire.Tag(p, "MaxItems"), out var max) && max > 0 ? max : int.MaxValue).ToList();

            var sb = new StringBuilder("<Tasks>").Append(Wire.Element("TotalItems", list.Count.ToString()));
            foreach (var workOrder in Col("WorkOrders").Where(w => list.Any(t => Str(t, "WorkOrderId") != "" && Str(t, "WorkOrderId") == Str(w, "WorkOrderId"))))
            {
                WriteNode(sb, "WorkOrder", workOrder);
            }
            foreach (var task in list)
            {
                sb.Append("<TASKS>");
                foreach (var property in task)
                {
                    var name = TaskListNames.TryGetValue(property.Key, out var listName) ? listName : property.Key;
                    var value = property.Value?.ToString();
                    if (property.Key == "DueDate" || property.Key == "StartDate")
                    {
                        value = new DateTimeOffset(Wire.ParseDate(value)).ToUnixTimeMilliseconds().ToString();
                    }
                    sb.Append(Wire.Element(name, value));
                }
                var taskType = Find("TaskTypes", "Guid", Str(task, "TaskTypeGuid"));
                sb.Append(Wire.Element("CATEGORYNAME", Str(taskType, "Name"))).Append(Wire.Element("CATEGORYCODE", Str(taskType, "Code")));
                sb.Append(Wire.Element("WorkOrderGuid", Str(Col("WorkOrders").FirstOrDefault(w => Str(task, "WorkOrderId") != "" && Str(w, "WorkOrderId") == Str(task, "WorkOrderId")), "Guid")));
                sb.Append("</TASKS>");
            }
            return sb.Append("</Tasks>").ToString();
        }

        /// <summary>
        /// RequestLastTaskEntry: the latest entry of the given type (and form) for the task, with
        /// its form, files and catalog items, as message CE.
        /// </summary>
        string LastTaskEntry(string p)
        {
            int.TryParse(Wire.Tag(p, "EntryType"), out var code);
            var formGuid = Wire.Tag(p, "FormGuid");
            var entry = Entries.LastOrDefault(e => string.Equals(e.TaskGuid, Wire.Tag(p, "TaskGuid"), StringComparison.OrdinalIgnoreCase) && e.Code == code
                && (formGuid == "" || string.Equals(e.FormGuid, formGuid, StringComparison.OrdinalIgnoreCase)) && e.Payload.Contains("<Form>"));
            if (entry == null)
            {
                return Wire.Reply(((int)Shared.Enums.EntryType.RequestLastTaskEntry).ToString("X"), "");
            }

            var formStart = entry.Payload.IndexOf("<Form>", StringComparison.Ordinal);
            var form = entry.Payload.Substring(formStart, entry.Payload.LastIndexOf("</Form>", StringComparison.Ordinal) + 7 - formStart);
            var sb = new StringBuilder("<Entry>").Append(Wire.Element("Guid", entry.Guid)).Append(Wire.Element("Form", form)).Append("<Files>");
            foreach (var file in entry.Files)
            {
                sb.Append("<File>").Append(Wire.Element("Guid", file.Guid)).Append(Wire.Element("FileName", file.Name))
                    .Append(Wire.Element("Date", Wire.FormatDate(DateTimeOffset.FromUnixTimeMilliseconds(entry.Time).LocalDateTime))).Append("</File>");
            }
            sb.Append("</Files><CatalogItems>");
            foreach (Match item in Regex.Matches(entry.Payload, @"<CatItem(\d+)>(.*?)</CatItem\1>", RegexOptions.Singleline))
            {
                sb.Append("<CatalogItem>").Append(item.Groups[2].Value.Replace("<Guid>", "<ItemGuid>").Replace("</Guid>", "</ItemGuid>")).Append("</CatalogItem>");
            }
            return Wire.Reply("CE", sb.Append("</CatalogItems></Entry>").ToString());
        }

        /// <summary>
        /// RequestAttendanceLog: clock in and out entries of the employee (the sender unless named)
        /// between FromDate and ToDate (ddMMyyyy), oldest first.
        /// </summary>
        string AttendanceLog(Device device, string p)
        {
            var employee = Wire.Tag(p, "EmployeeGuid") != "" ? Wire.Tag(p, "EmployeeGuid") : device.EmployeeGuid;
            var from = DateTime.ParseExact(Wire.Tag(p, "FromDate"), "ddMMyyyy", CultureInfo.InvariantCulture);
            var to = DateTime.ParseExact(Wire.Tag(p, "ToDate"), "ddMMyyyy", CultureInfo.InvariantCulture).AddDays(1);
            var sb = new StringBuilder("<Entries>");
            foreach (var entry in Entries.Where(e => (e.Type == "ClockIn" || e.Type == "ClockOut") && CountsFor(e, employee)).OrderBy(e => e.Time))
            {
                var time = DateTimeOffset.FromUnixTimeMilliseconds(entry.Time).LocalDateTime;
                if (time >= from && time < to)
                {
                    sb.Append("<Entry>").Append(Wire.Element("Type", entry.Type)).Append(Wire.Element("TimeStamp", Wire.FormatDate(time))).Append("</Entry>");
                }
            }
            return sb.Append("</Entries>").ToString();
        }

        /// <summary>
        /// An attendance entry sent on behalf of other employees (EmployeeGuids) counts for those
        /// it names; any other counts for its sender.
        /// </summary>
        static bool CountsFor(Entry entry, string employee)
        {
            var named = Wire.Tag(entry.Payload, "EmployeeGuids");
            return named == "" ? string.Equals(entry.EmployeeGuid, employee, StringComparison.OrdinalIgnoreCase)
                : named.Split(',').Contains(employee, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// OptimizeTaskRoute: orders the resource's open tasks by nearest neighbour from the
        /// departure point, stores the order and answers with the finished job's guid.
        /// </summary>
        string OptimizeRoute(Device device, string p)
        {
            var employee = Wire.Tag(p, "ResourceGuid") != "" ? Wire.Tag(p, "ResourceGuid") : device.EmployeeGuid;
            var open = Col("Tasks").OfType<JsonObject>().Where(t => string.Equals(Str(t, "EmployeeGuid"), employee, StringComparison.OrdinalIgnoreCase) && !FinishedStatuses.Contains(Str(t, "Status"))).ToList();
            double x = Number(Wire.Tag(Wire.Tag(p, "Departure"), "X")), y = Number(Wire.Tag(Wire.Tag(p, "Departure"), "Y"));
            var route = new List<JsonObject>();
            while (open.Count > 0)
            {
                var next = open.OrderBy(t => Math.Pow(Number(Str(t, "X")) - x, 2) + Math.Pow(Number(Str(t, "Y")) - y, 2)).First();
                open.Remove(next);
                route.Add(next);
                x = Number(Str(next, "X"));
                y = Number(Str(next, "Y"));
            }
            Reorder(route);

            var job = Guid.NewGuid().ToString();
            _routeJobs.Add(job);
            return Wire.Element("JobGuid", job);
        }

        static double Number(string text)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : 0;
        }

        /// <summary>
        /// QueryBid: the bid's work order or task and every reply sent to it.
        /// </summary>
        string QueryBid(JsonObject bid)
        {
            if (bid == null)
            {
                return "";
            }

            var sb = new StringBuilder("<Bid>");
            WriteBidObject(sb, bid);
            foreach (var entry in Entries.Where(e => string.Equals(e.BidGuid, Str(bid, "Guid"), StringComparison.OrdinalIgnoreCase)))
            {
                sb.Append("<Entry>").Append(Wire.Element("Description", Str(Employee(entry.EmployeeGuid), "Name")))
                    .Append(Wire.Element("TimeStamp", Wire.FormatDate(DateTimeOffset.FromUnixTimeMilliseconds(entry.Time).LocalDateTime)))
                    .Append(Wire.Element("Status", entry.Type)).Append("</Entry>");
            }
            return sb.Append("</Bid>").ToString();
        }

        string DownloadGuid(JsonNode file)
        {
            return file != null && Files.ContainsKey(Str(file, "Guid")) ? Wire.Element("DownloadGuid", PrepareDownload(Str(file, "Guid"))) : "";
        }

        /// <summary>
        /// RequestTaskDetailedEntryReport: a PDF of the task and its entries, ready for download.
        /// </summary>
        string TaskReport(JsonObject task)
        {
            if (task == null)
            {
                return "";
            }

            var lines = new List<string> { $"Customer: {Str(task, "CustomerName")}", $"Address: {Str(task, "Address")}", $"Status: {Str(task, "Status")}", "" };
            foreach (var entry in Entries.Where(e => e.TaskGuid == Str(task, "Guid")))
            {
                lines.Add($"{DateTimeOffset.FromUnixTimeMilliseconds(entry.Time).LocalDateTime:g}  {entry.Type}  {Str(Employee(entry.EmployeeGuid), "Name")}");
                lines.AddRange(FieldLines(entry.Payload).Select(l => "    " + l));
            }
            return Report($"Task {Str(task, "TaskNum")}: {Str(task, "Description")}", lines);
        }

        /// <summary>
        /// RequestTaskCustomerVisits: every task at the task's customer is a visit, latest first.
        /// </summary>
        string CustomerVisits(JsonObject task)
        {
            var customer = Str(task, "PointOfInterestGuid");
            var sb = new StringBuilder("<CustomerVisits>");
            foreach (var visit in Col("Tasks").OfType<JsonObject>().Where(t => customer != "" && string.Equals(Str(t, "PointOfInterestGuid"), customer, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(t => Wire.ParseDate(Str(t, "StartDate"))))
            {
                sb.Append("<CustomerVisit>").Append(Wire.Element("TaskGuid", Str(visit, "Guid"))).Append(Wire.Element("TaskNumber", Str(visit, "TaskNum")))
                    .Append(Wire.Element("StartDate", Str(visit, "StartDate"))).Append(Wire.Element("ResourceName", Str(visit, "EmployeeName")))
                    .Append(Wire.Element("Description", Str(visit, "Description"))).Append(Wire.Element("Status", Str(visit, "Status")))
                    .Append(Wire.Element("TaskTypeGuid", Str(visit, "TaskTypeGuid"))).Append("</CustomerVisit>");
            }
            return sb.Append("</CustomerVisits>").ToString();
        }

        static IEnumerable<string> FieldLines(string payload)
        {
            return Wire.Tags(Wire.Tag(payload, "Fields"), "Field").Select(f => $"{Wire.Tag(f, "Id")}: {System.Net.WebUtility.HtmlDecode(Wire.Tag(f, "Value"))}");
        }

        string Report(string title, IEnumerable<string> lines, int signatureFields = 0, int links = 0)
        {
            var guid = Guid.NewGuid().ToString();
            Files[guid] = new StoredFile { Name = "report.pdf", Bytes = Pdf.Write(title, lines, signatureFields, links), Time = Wire.Now() };
            return Wire.Element("DownloadGuid", PrepareDownload(guid));
        }

        /// <summary>
        /// ActiveDevices: the devices heard from within ActivityFilter minutes (all for 0), with
        /// their last position and employee.
        /// </summary>
        string ActiveDevices(string p)
        {
            var minutes = int.TryParse(Wire.Tag(p, "ActivityFilter"), out var m) ? m : 0;
            var sb = new StringBuilder("<Mobiles>");
            foreach (var device in Devices.Values.Where(d => minutes <= 0 || Wire.Now() - d.LastSeen <= minutes * 60000L))
            {
                var employee = Employee(device.EmployeeGuid);
                sb.Append("<Mobile>").Append(Wire.Element("Guid", device.Id)).Append(Wire.Element("MobileNumber", Str(employee, "Phone")))
                    .Append(Wire.Element("LastPositionTimeStampFromEpoch", device.LocationTime.ToString())).Append(Wire.Element("BatLevel", device.Battery.ToString()))
                    .Append(Wire.Element("X", device.Longitude.ToString(CultureInfo.InvariantCulture))).Append(Wire.Element("Y", device.Latitude.ToString(CultureInfo.InvariantCulture)))
                    .Append("<Employee>").Append(Wire.Element("Guid", Str(employee, "Guid"))).Append(Wire.Element("Name", Str(employee, "Name"))).Append("</Employee></Mobile>");
            }
            return sb.Append("</Mobiles>").ToString();
        }

        static string FileGuidOf(string p)
        {
            return Wire.Tag(p, "FileGuid") != "" ? Wire.Tag(p, "FileGuid") : Wire.Tag(p, "Guid");
        }

        /// <summary>
        /// A file (or a chunk of one, at Offset when given, else appended) that an entry refers to
        /// by its guid.
        /// </summary>
        void AddTemporaryFile(string p)
        {
            var guid = FileGuidOf(p);
            var bytes = Convert.FromBase64String(Wire.Tag(p, "Data"));
            if (!Files.TryGetValue(guid, out var file))
            {
                file = new StoredFile { Name = Wire.Tag(p, "FileName"), Bytes = Array.Empty<byte>(), Time = Wire.Now() };
                Files[guid] = file;
            }
            var offset = int.TryParse(Wire.Tag(p, "Offset"), out var o) ? o : file.Bytes.Length;
            var content = new byte[Math.Max(file.Bytes.Length, offset + bytes.Length)];
            Array.Copy(file.Bytes, content, file.Bytes.Length);
            Array.Copy(bytes, 0, content, offset, bytes.Length);
            file.Bytes = content;
        }
    }
}
