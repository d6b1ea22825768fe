// Stands in for the back-end server's database: the data file's records, the transaction log the app downloads, devices, entries and files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;

namespace EldaVio.Server
{
    public class Device
    {
        public string Id;
        public string EmployeeGuid;
        public bool LoggedIn;
        public string Cmid = "";
        public double Latitude;
        public double Longitude;
        public long LocationTime;
        public int Battery = 255;
        public long LastSeen;
    }

    /// <summary>
    /// One entry as the app sent it, with the parts the server reads back later.
    /// </summary>
    public class Entry
    {
        public string Guid;
        public string DeviceId;
        public string EmployeeGuid;
        public string Type;
        public int Code;
        public long Time;
        public string TaskGuid;
        public string BidGuid;
        public string FormGuid;
        public string Beacons;
        public string Payload;
        public List<(string Guid, string Name)> Files = new List<(string Guid, string Name)>();
    }

    public class StoredFile
    {
        public string Name;
        public byte[] Bytes;
        public long Time;
    }

    class Transaction
    {
        public long Id;
        public string Operation;
        public string Collection;
        public string Guid;
        // null: every device; an employee guid: that employee's devices; "device:<id>": one device.
        public string Audience;
    }

    public partial class BackEnd
    {
        /// <summary>
        /// Data file collections with their transaction operations, in the order a first download
        /// sends them (categories and layers before what refers to them).
        /// </summary>
        static readonly string[][] Kinds =
        {
            new[] { "FormCategories", "UpdateFormCategory", "DeleteFormCategory" },
            new[] { "TaskTypeCategories", "UpdateTaskTypeCategory", "DeleteTaskTypeCategory" },
            new[] { "TaskTypes", "UpdateTaskType", "DeleteTaskType" },
            new[] { "WorkOrderTypes", "UpdateWorkOrderType", "DeleteWorkOrderType" },
            new[] { "PoiLayers", "UpdateLayer", "DeleteLayer" },
            new[] { "Pois", "UpdatePoi", "DeletePoi" },
            new[] { "PoiContacts", "UpdatePointOfInterestContact", "DeletePointOfInterestContact" },
            new[] { "PoiFiles", "UpdatePointOfInterestFile", "DeletePointOfInterestFile" },
            new[] { "CatalogCategories", "CreateCatalogCategory", "DeleteCatalogCategory" },
            new[] { "CatalogItems", "CreateCatalogItem", "DeleteCatalogItem" },
            new[] { "CatalogItemActions", "UpdateCatalogItemAction", "DeleteCatalogItemAction" },
            new[] { "SerialNumbers", "UpdateSerialNumber", "DeleteSerialNumber" },
            new[] { "Forms", "UpdateForm", "DeleteForm" },
            new[] { "FormFields", "UpdateFormField", "DeleteFormField" },
            new[] { "FormLinks", "UpdateFormLink", "DeleteFormLink" },
            new[] { "FormDataTableRows", "UpdateFormDataTableRow", "DeleteFormDataTableRow" },
            new[] { "MessageTemplates", "UpdateMessageTemplates", "DeleteMessageTemplates" },
            new[] { "WorkOrders", "UpdateWorkOrder", "DeleteWorkOrder" },
            new[] { "Tasks", "UpdateTask", "DeleteTask" },
            new[] { "TaskItems", "UpdateTaskItem", "DeleteTaskItem" },
            new[] { "TaskFiles", "UpdateTaskFile", "DeleteTaskFile" },
            new[] { "Bids", "UpdateBid", "DeleteBid" },
            new[] { "Tickets", "UpdateTicket", "DeleteTicket" },
            new[] { "TicketRelations", "UpdateTicketRelation", "DeleteTicketRelation" },
            new[] { "TicketAdditionalCustomers", "UpdateTicketAdditionalCustomer", "DeleteTicketAdditionalCustomer" },
        };

        public readonly object Lock = new object();
        public readonly JsonObject Data;
        public readonly string Url;
        public readonly Dictionary<string, Device> Devices = new Dictionary<string, Device>(StringComparer.OrdinalIgnoreCase);
        public readonly List<Entry> Entries = new List<Entry>();
        public readonly Dictionary<string, StoredFile> Files = new Dictionary<string, StoredFile>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> _downloads = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> _connectionCodes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly SortedDictionary<long, Transaction> _log = new SortedDictionary<long, Transaction>();
        readonly Dictionary<string, long> _latest = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        // Transaction ids start from the clock (milliseconds), so they go on growing over restarts
        // and a device that synced before one still gets the changes made after it.
        long _lastId = Wire.Now();

        /// <summary>
        /// Loads the data file: its files, the employees' invitation codes, and one transaction
        /// for every record.
        /// </summary>
        public BackEnd(string json, string url)
        {
            Data = JsonNode.Parse(json).AsObject();
            Url = url;

            foreach (var file in Col("Files"))
            {
                // A .pdf given as text is a PDF of its lines.
                var bytes = file["Text"] == null ? Convert.FromBase64String(Str(file, "Base64"))
                    : Str(file, "Name").EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? Pdf.Write(Str(file, "Name"), Str(file, "Text").Split('\n'))
                    : Encoding.UTF8.GetBytes(Str(file, "Text"));
                Files[Str(file, "Guid")] = new StoredFile { Name = Str(file, "Name"), Bytes = bytes, Time = Wire.Now() };
            }

            // An address on this server (a form field's web service, a catalog item's picture) is
            // written {ServerUrl}<path> in the data.
            foreach (var record in Data.Select(c => c.Value).OfType<JsonArray>().SelectMany(c => c).OfType<JsonObject>())
            {
                foreach (var key in record.Where(p => Str(record, p.Key).StartsWith("{ServerUrl}", StringComparison.Ordinal)).Select(p => p.Key).ToList())
                {
                    record[key] = Url + Str(record, key).Substring("{ServerUrl}".Length);
                }
            }

            foreach (var employee in Col("Employees"))
            {
                if (Str(employee, "InvitationCode") != "")
                {
                    _connectionCodes[Str(employee, "InvitationCode")] = Str(employee, "Guid");
                }
            }

            foreach (var kind in Kinds)
            {
                foreach (var item in Col(kind[0]).OfType<JsonObject>())
                {
                    Changed(kind[0], item);
                }
            }
        }

        public int ServerProtocol => int.TryParse(Str(Data, "ServerProtocol"), out var protocol) ? protocol : 34;

        public JsonArray Col(string name)
        {
            if (Data[name] is not JsonArray array)
            {
                array = new JsonArray();
                Data[name] = array;
            }
            return array;
        }

        public static string Str(JsonNode node, string key)
        {
            return node?[key]?.ToString() ?? "";
        }

        public JsonObject Find(string collection, string key, string value)
        {
            return Col(collection).OfType<JsonObject>().FirstOrDefault(o => string.Equals(Str(o, key), value, StringComparison.OrdinalIgnoreCase));
        }

        public JsonObject Employee(string guid)
        {
            return Find("Employees", "Guid", guid);
        }

        static string Key(JsonObject item)
        {
            return Str(item, "Guid") != "" ? Str(item, "Guid") : Str(item, "Id");
        }

        /// <summary>
        /// Records a change of one record as a new transaction. The record's earlier transaction
        /// leaves the log, so the log holds each record once, at its latest change. Tasks go to
        /// their employee only; a task without one is unassigned and goes to nobody.
        /// </summary>
        public void Changed(string collection, JsonObject item, bool deleted = false)
        {
            var kind = Kinds.First(k => k[0] == collection);
            Append($"{collection}:{Key(item)}", new Transaction
            {
                Operation = kind[deleted ? 2 : 1],
                Collection = collection,
                Guid = Key(item),
                Audience = collection == "Tasks" ? Str(item, "EmployeeGuid") : null,
            });
        }

        /// <summary>
        /// A task that moved to another employee is deleted from the former employee's devices.
        /// </summary>
        public void TaskLeft(JsonObject task, string employeeGuid)
        {
            Append($"Tasks:{Key(task)}:{employeeGuid}", new Transaction { Operation = "DeleteTask", Collection = "Tasks", Guid = Key(task), Audience = employeeGuid });
        }

        /// <summary>
        /// The acknowledgement of an entry, for the device that sent it, carrying the entry's
        /// GuidForServer.
        /// </summary>
        public void Ack(Device device, string guidForServer)
        {
            Append($"Ack:{guidForServer}", new Transaction { Operation = "AckEntry", Guid = guidForServer, Audience = "device:" + device.Id });
            Console.WriteLine($"Entry {guidForServer} acknowledged: AckEntry goes with the device's next download");
        }

        void Append(string key, Transaction transaction)
        {
            if (_latest.TryGetValue(key, out var old))
            {
                _log.Remove(old);
            }
            transaction.Id = ++_lastId;
            _log[transaction.Id] = transaction;
            _latest[key] = transaction.Id;
        }

        /// <summary>
        /// One batch of the device's transactions after LastKnownTransactionID. A download from 0
        /// needs no delete commands, so it is told to skip them up to the newest id; acks up to
        /// SkipAckCommandsUntilTransactionID are left out.
        /// </summary>
        string Transactions(Device device, string payload)
        {
            long.TryParse(Wire.Tag(payload, "LastKnownTransactionID"), out var from);
            var max = int.TryParse(Wire.Tag(payload, "MaxItems"), out var maxItems) && maxItems > 0 ? maxItems : 100;
            long.TryParse(Wire.Tag(payload, "SkipDeleteCommandsUntilTransactionID"), out var skipDelete);
            if (from == 0)
            {
                skipDelete = _lastId;
            }
            if (!long.TryParse(Wire.Tag(payload, "SkipAckCommandsUntilTransactionID"), out var skipAck))
            {
                skipAck = 0;
            }

            var pending = _log.Values.Where(t => t.Id > from && IsFor(t, device)
                && !(t.Operation.StartsWith("Delete", StringComparison.Ordinal) && t.Id <= skipDelete)
                && !(t.Operation == "AckEntry" && t.Id <= skipAck)).ToList();

            var sb = new StringBuilder("<Transactions>");
            sb.Append(Wire.Element("TotalTransactionsInDB", pending.Count.ToString()));
            sb.Append(Wire.Element("BusyStatus", "Free"));
            sb.Append(Wire.Element("SkipDeleteCommandsUntilTransactionID", skipDelete.ToString()));
            foreach (var transaction in pending.Take(max))
            {
                WriteTransaction(sb, transaction, device);
            }
            return sb.Append("</Transactions>").ToString();
        }

        static bool IsFor(Transaction transaction, Device device)
        {
            return transaction.Audience == null
                || string.Equals(transaction.Audience, device.EmployeeGuid, StringComparison.OrdinalIgnoreCase)
                || transaction.Audience == "device:" + device.Id;
        }

        void WriteTransaction(StringBuilder sb, Transaction transaction, Device device)
        {
            var oldProtocol = ServerProtocol < 26;
            sb.Append("<Transaction>");
            sb.Append(Wire.Element(oldProtocol ? "ID" : "TransactionId", transaction.Id.ToString()));
            sb.Append(Wire.Element(oldProtocol ? "Operation" : "TransactionOperation", transaction.Operation));
            sb.Append(Wire.Element("Guid", transaction.Guid));
            if (transaction.Collection != null && !transaction.Operation.StartsWith("Delete", StringComparison.Ordinal))
            {
                var item = Find(transaction.Collection, "Guid", transaction.Guid) ?? Find(transaction.Collection, "Id", transaction.Guid);
                WriteRecord(sb, transaction.Collection, item, device.EmployeeGuid);
            }
            sb.Append("</Transaction>");
        }

        /// <summary>
        /// A record's properties as child elements. A bid also carries its task and the asking
        /// employee's own reply (its BidResource).
        /// </summary>
        void WriteRecord(StringBuilder sb, string collection, JsonObject item, string employeeGuid)
        {
            if (item == null)
            {
                return;
            }

            foreach (var property in item)
            {
                if (property.Key == "Guid" || (collection == "Bids" && (property.Key == "TaskGuid" || property.Key == "WorkOrderGuid" || property.Key == "Resources")))
                {
                    continue;
                }
                WriteNode(sb, property.Key, property.Value);
            }

            if (collection == "Bids")
            {
                WriteBidObject(sb, item);
                if (item["Resources"]?[employeeGuid ?? ""] is JsonObject resource)
                {
                    sb.Append("<Resources>");
                    WriteNode(sb, "BidResource", resource);
                    sb.Append("</Resources>");
                }
            }
        }

        /// <summary>
        /// What a bid is for: its work order with the work order's tasks, or its task.
        /// </summary>
        public void WriteBidObject(StringBuilder sb, JsonObject bid)
        {
            if (Find("WorkOrders", "Guid", Str(bid, "WorkOrderGuid")) is JsonObject workOrder)
            {
                sb.Append("<WorkOrder>");
                foreach (var property in workOrder)
                {
                    WriteNode(sb, property.Key, property.Value);
                }
                foreach (var task in Col("Tasks").OfType<JsonObject>().Where(t => Str(t, "WorkOrderId") != "" && Str(t, "WorkOrderId") == Str(workOrder, "WorkOrderId")))
                {
                    WriteNode(sb, "Task", task);
                }
                sb.Append("</WorkOrder>");
            }
            else if (Find("Tasks", "Guid", Str(bid, "TaskGuid")) is JsonObject task)
            {
                WriteNode(sb, "Task", task);
            }
        }

        /// <summary>
        /// JSON to XML: an object becomes an element with children, an array repeats its element,
        /// a value becomes the element's text.
        /// </summary>
        public static void WriteNode(StringBuilder sb, string name, JsonNode node)
        {
            switch (node)
            {
                case JsonArray array:
                    foreach (var item in array)
                    {
                        WriteNode(sb, name, item);
                    }
                    break;
                case JsonObject obj:
                    sb.Append('<').Append(name).Append('>');
                    foreach (var property in obj)
                    {
                        WriteNode(sb, property.Key, property.Value);
                    }
                    sb.Append("</").Append(name).Append('>');
                    break;
                default:
                    sb.Append(Wire.Element(name, node?.ToString()));
                    break;
            }
        }

        /// <summary>
        /// Makes a file downloadable through ?DownloadServerProxiedFileGuid= and returns that guid.
        /// </summary>
        string PrepareDownload(string fileGuid)
        {
            var downloadGuid = Guid.NewGuid().ToString();
            _downloads[downloadGuid] = fileGuid;
            return downloadGuid;
        }

        /// <summary>
        /// A GET of the provider URL with one of the download queries, or of files/&lt;name&gt; (query
        /// FileName); null when nothing matches.
        /// </summary>
        public StoredFile Download(Func<string, string> query)
        {
            lock (Lock)
            {
                string fileGuid = null;
                if (query("DownloadServerProxiedFileGuid") is string downloadGuid)
                {
                    _downloads.TryGetValue(downloadGuid, out fileGuid);
                }
                else if (query("DownloadTaskFileGuid") is string taskFileGuid)
                {
                    var taskFile = Find("TaskFiles", "Guid", taskFileGuid);
                    var task = Find("Tasks", "Guid", query("DownloadTaskGuid") ?? "");
                    fileGuid = taskFile != null && task != null && Str(taskFile, "TaskId") == Str(task, "Id") ? taskFileGuid : null;
                }
                else if (query("FileName") is string fileName)
                {
                    fileGuid = Files.FirstOrDefault(f => string.Equals(f.Value.Name, fileName, StringComparison.OrdinalIgnoreCase)).Key;
                }
                else if (query("DownloadPoiFileGuid") is string poiFileGuid)
                {
                    var poiFile = Find("PoiFiles", "Guid", poiFileGuid);
                    fileGuid = poiFile != null && string.Equals(Str(poiFile, "PointOfInterestGuid"), query("DownloadPoiGuid"), StringComparison.OrdinalIgnoreCase) ? poiFileGuid : null;
                }
                return fileGuid != null && Files.TryGetValue(fileGuid, out var file) ? file : null;
            }
        }
    }
}
