using EldaVio.Globals;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Xamarin.Forms;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A task as the server sends it, kept in the local SQLite table and shown in the task lists.
    /// Properties marked [Ignore] are worked out on the device (display rows, status name, colours,
    /// distance, parsed additional info and files) and are lost on reload.
    /// </summary>
    public class Task : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private StoppableTimer _distanceTimer;

        /// <summary>Initializes a new instance of the EldaVio.Shared.DataModels.DatabaseTables.Task class.</summary>
        public Task()
        {
        }

        /// <summary>
        /// Latitude comes before longitude, as the parsers pass Y before X. The work order and task
        /// type objects are optional; when given, their keys are taken from them.
        /// </summary>
        public Task(Guid guid, long id, string number, string description, double latitude, double longitude,
            TaskStatus status, string employeeName, string customerName, Guid pointOfInterestGuid, Guid taskTypeGuid,
            string email, string notes, string phone1, string phone2, string contactName, string timeWindows,
            string data1, string data2, string data3, string data4, string data5, string data6, string data7,
            string data8, string data9, string data10, string data11, string data12, string data13, string data14,
            string data15, string data16, string data17, string data18, string data19, string data20, string data21,
            string data22, string data23, string data24, string data25, string data26, string data27, string data28,
            string data29, string data30, string data31, string data32, string data33, string data34, string data35,
            string data36, string data37, string data38, string data39, string data40, string address,
            DateTime dueDate, DateTime startDate, string additionalInfoXml, bool isCatalogLimited,
            string limitCatalogCategoriesSelectionToCodes, string limitCatalogItemsSelectionToCatalogNumbers,
            double maximalRadiusForEntriesKM, TaskFlags flags, int orderInRoute, int workOrderID, int priority,
            string externalFilesXml, Guid pointOfInterestContactGuid, string contractorName, WorkOrder workOrder,
            TaskType taskType)
        {
            Guid = guid;
            Id = id;
            Number = number;
            Description = description;
            Latitude = latitude;
            Longitude = longitude;
            Status = status;
            EmployeeName = employeeName;
            CustomerName = customerName;
            PointOfInterestGuid = pointOfInterestGuid;
            TaskTypeGuid = taskType?.Guid ?? taskTypeGuid;
            Email = email;
            Notes = notes;
            Phone1 = phone1;
            Phone2 = phone2;
            ContactName = contactName;
            TimeWindows = timeWindows;
            Data1 = data1; Data2 = data2; Data3 = data3; Data4 = data4; Data5 = data5;
            Data6 = data6; Data7 = data7; Data8 = data8; Data9 = data9; Data10 = data10;
            Data11 = data11; Data12 = data12; Data13 = data13; Data14 = data14; Data15 = data15;
            Data16 = data16; Data17 = data17; Data18 = data18; Data19 = data19; Data20 = data20;
            Data21 = data21; Data22 = data22; Data23 = data23; Data24 = data24; Data25 = data25;
            Data26 = data26; Data27 = data27; Data28 = data28; Data29 = data29; Data30 = data30;
            Data31 = data31; Data32 = data32; Data33 = data33; Data34 = data34; Data35 = data35;
            Data36 = data36; Data37 = data37; Data38 = data38; Data39 = data39; Data40 = data40;
            Address = address;
            DueDate = dueDate;
            StartDate = startDate;
            AdditionalInfoXml = additionalInfoXml;
            IsCatalogLimited = isCatalogLimited;
            LimitCatalogCategoriesSelectionToCodes = limitCatalogCategoriesSelectionToCodes;
            LimitCatalogItemsSelectionToCatalogNumbers = limitCatalogItemsSelectionToCatalogNumbers;
            MaximalRadiusForEntriesKM = maximalRadiusForEntriesKM;
            Flags = flags;
            OrderInRoute = orderInRoute;
            WorkOrderID = workOrder?.ID ?? workOrderID;
            Priority = priority;
            ExternalFilesXml = externalFilesXml;
            PointOfInterestContactGuid = pointOfInterestContactGuid;
            ContractorName = contractorName;
            WorkOrder = workOrder;
            TaskType = taskType;
        }

        #region columns

        /// <summary>
        /// SQLite-net key. A task sent again by the server replaces the stored row.
        /// </summary>
        [PrimaryKey]
        public Guid Guid { get; set; }

        /// <summary>
        /// The server's id of the task; -1 when the server sent none.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// The task number (TaskNum) shown to the user and used to match entries to the task.
        /// </summary>
        public string Number { get; set; }

        public string Description { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public TaskStatus Status { get; set; }

        public string EmployeeName { get; set; }

        public string CustomerName { get; set; }

        /// <summary>
        /// SQLiteNetExtensions fills Poi from this column.
        /// </summary>
        [ForeignKey(typeof(Poi))]
        public Guid PointOfInterestGuid { get; set; }

        [ForeignKey(typeof(TaskType))]
        public Guid TaskTypeGuid { get; set; }

        public string Email { get; set; }

        public string Notes { get; set; }

        public string Phone1 { get; set; }

        public string Phone2 { get; set; }

        public string ContactName { get; set; }

        public string TimeWindows { get; set; }

        public string Data1 { get; set; }
        public string Data2 { get; set; }
        public string Data3 { get; set; }
        public string Data4 { get; set; }
        public string Data5 { get; set; }
        public string Data6 { get; set; }
        public string Data7 { get; set; }
        public string Data8 { get; set; }
        public string Data9 { get; set; }
        public string Data10 { get; set; }
        public string Data11 { get; set; }
        public string Data12 { get; set; }
        public string Data13 { get; set; }
        public string Data14 { get; set; }
        public string Data15 { get; set; }
        public string Data16 { get; set; }
        public string Data17 { get; set; }
        public string Data18 { get; set; }
        public string Data19 { get; set; }
        public string Data20 { get; set; }
        public string Data21 { get; set; }
        public string Data22 { get; set; }
        public string Data23 { get; set; }
        public string Data24 { get; set; }
        public string Data25 { get; set; }
        public string Data26 { get; set; }
        public string Data27 { get; set; }
        public string Data28 { get; set; }
        public string Data29 { get; set; }
        public string Data30 { get; set; }
        public string Data31 { get; set; }
        public string Data32 { get; set; }
        public string Data33 { get; set; }
        public string Data34 { get; set; }
        public string Data35 { get; set; }
        public string Data36 { get; set; }
        public string Data37 { get; set; }
        public string Data38 { get; set; }
        public string Data39 { get; set; }
        public string Data40 { get; set; }

        public string Address { get; set; }

        public DateTime DueDate { get; set; }

        public DateTime StartDate { get; set; }

        /// <summary>
        /// The AdditionalInfoXml element as sent, or null. ParseAdditionalInfoXml reads it into
        /// AdditionalInfoParsed.
        /// </summary>
        public string AdditionalInfoXml { get; set; }

        public bool IsCatalogLimited { get; set; }

        /// <summary>
        /// Comma-separated category codes the catalog is limited to.
        /// </summary>
        public string LimitCatalogCategoriesSelectionToCodes { get; set; }

        /// <summary>
        /// Comma-separated catalog numbers the catalog is limited to.
        /// </summary>
        public string LimitCatalogItemsSelectionToCatalogNumbers { get; set; }

        /// <summary>
        /// 0 means entries are allowed at any distance.
        /// </summary>
        public double MaximalRadiusForEntriesKM { get; set; }

        public TaskFlags Flags { get; set; }

        public int OrderInRoute { get; set; }

        /// <summary>
        /// The work order's ID; 0 when the task belongs to none.
        /// </summary>
        [ForeignKey(typeof(WorkOrder))]
        public int WorkOrderID { get; set; }

        /// <summary>
        /// 0 (none) to 6 (urgent), the order of StyleKit.TaskPriorityColors.
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// The ExternalFiles element as sent, or null. ParseExternalFilesXml reads it into
        /// ExternalFiles.
        /// </summary>
        public string ExternalFilesXml { get; set; }

        public Guid PointOfInterestContactGuid { get; set; }

        public string ContractorName { get; set; }

        /// <summary>
        /// Hidden tasks stay in the table but are left out of the lists.
        /// </summary>
        public bool IsHidden { get; set; }

        #endregion columns

        #region relationships

        [ManyToOne]
        public Poi Poi { get; set; }

        [ManyToOne]
        public TaskType TaskType { get; set; }

        [ManyToOne]
        public WorkOrder WorkOrder { get; set; }

        #endregion relationships

        #region runtime

        /// <summary>
        /// The catalog items of the task as picked on the device.
        /// </summary>
        [Ignore]
        public ObservableCollection<CatalogItem> CatalogItems { get; set; }

        /// <summary>
        /// Group title to its (id, label, value) rows, filled by ParseAdditionalInfoXml.
        /// </summary>
        [Ignore]
        public Dictionary<string, List<Tuple<string, string, string>>> AdditionalInfoParsed { get; set; }

        [Ignore]
        public List<ExternalFile> ExternalFiles { get; set; }

        [Ignore]
        public bool IsSelected { get; set; }

        [Ignore]
        public string DisplayRow1 { get; set; }

        [Ignore]
        public string DisplayRow2 { get; set; }

        [Ignore]
        public string DisplayRow3 { get; set; }

        [Ignore]
        public TextAlignment TextAlignmentRow1 { get; set; }

        [Ignore]
        public TextAlignment TextAlignmentRow2 { get; set; }

        [Ignore]
        public TextAlignment TextAlignmentRow3 { get; set; }

        [Ignore]
        public TextAlignment TextAlignmentStatus { get; set; }

        [Ignore]
        public string StatusName { get; set; }

        [Ignore]
        public Color StatusColor { get; set; }

        [Ignore]
        public Color PriorityColor { get; set; }

        /// <summary>
        /// Kilometres from the last known location; double.MaxValue while unknown, so such tasks
        /// sort last.
        /// </summary>
        [Ignore]
        public double Distance { get; set; } = double.MaxValue;

        /// <summary>
        /// The distance for the [Distance] token: kilometres with one decimal, empty while unknown.
        /// </summary>
        [Ignore]
        public string DistanceText => Distance == double.MaxValue ? string.Empty : $"{Distance:0.0} km";

        /// <summary>
        /// The task's own coordinates, or its customer's when the task has none.
        /// </summary>
        [Ignore]
        public double ResolveX => Longitude != 0 || Poi == null ? Longitude : Poi.X;

        [Ignore]
        public double ResolveY => Latitude != 0 || Poi == null ? Latitude : Poi.Y;

        [Ignore]
        public bool HasLocation => ResolveX != 0 && ResolveY != 0;

        /// <summary>
        /// The task's priority, or its type's importance when the task has none.
        /// </summary>
        [Ignore]
        public int ResolvePriority => Priority != 0 || TaskType == null ? Priority : TaskType.Importance;

        #endregion runtime

        /// <summary>
        /// True when any bit of the mask is set.
        /// </summary>
        public bool CheckFlags(TaskFlags flagToCheck)
        {
            return (Flags & flagToCheck) > 0;
        }

        /// <summary>
        /// Data1 to Data40 by number; null for any other number.
        /// </summary>
        public string GetData(int number)
        {
            var data = new[]
            {
                Data1, Data2, Data3, Data4, Data5, Data6, Data7, Data8, Data9, Data10,
                Data11, Data12, Data13, Data14, Data15, Data16, Data17, Data18, Data19, Data20,
                Data21, Data22, Data23, Data24, Data25, Data26, Data27, Data28, Data29, Data30,
                Data31, Data32, Data33, Data34, Data35, Data36, Data37, Data38, Data39, Data40
            };
            return number >= 1 && number <= data.Length ? data[number - 1] : null;
        }

        /// <summary>
        /// Replaces each [Token] the task knows with its value; unknown tokens stay as they are.
        /// With form fields given, a token that is also one of their IDs is left for the form to
        /// fill.
        /// </summary>
        public string GetStringByToken(string token, List<FormFieldToSend> formFieldsToSend = null)
        {
            if (string.IsNullOrEmpty(token) || !token.Contains("["))
            {
                return token;
            }

            var values = new Dictionary<string, string>
            {
                { "TaskNum", Number },
                { "Description", Description },
                { "Category", TaskType?.Name },
                { "CustomerName", !string.IsNullOrEmpty(Poi?.Name) ? Poi.Name : CustomerName },
                { "Email", Email },
                { "EmployeeName", EmployeeName },
                { "ContractorName", ContractorName },
                { "StartDate", StartDate.ToShortDateString() + " " + StartDate.ToShortTimeString() },
                { "DueDate", DueDate.ToShortDateString() + " " + DueDate.ToShortTimeString() },
                { "Address", Address },
                { "CoordinationPhone", Phone1 },
                { "CoordinationPhone2", Phone2 },
                { "ContactName", ContactName },
                { "Notes", Notes },
                { "TimeWindows", TimeWindows },
                { "Status", StatusText() },
                { "Priority", Priority.ToString() },
                { "Distance", DistanceText },
                { "X", ResolveX.ToString(CultureInfo.InvariantCulture) },
                { "Y", ResolveY.ToString(CultureInfo.InvariantCulture) },
            };
            for (int i = 1; i <= 40; i++)
            {
                values.Add($"Data{i}", GetData(i));
            }

            foreach (var pair in values)
            {
                if (formFieldsToSend != null && formFieldsToSend.Any(field => string.Equals(field.ID, pair.Key)))
                {
                    continue;
                }

                // A null value removes the token.
                token = token.Replace($"[{pair.Key}]", pair.Value ?? string.Empty);
            }

            return token;
        }

        /// <summary>
        /// Fills the three list rows from Config.TaskDisplayRows, with the status name and colours.
        /// </summary>
        public void SetDisplayRows()
        {
            var rows = Config.TaskDisplayRows;
            DisplayRow1 = rows != null && rows.Count > 0 ? GetStringByToken(rows[0]) : Description;
            DisplayRow2 = rows != null && rows.Count > 1 ? GetStringByToken(rows[1]) : CustomerName;
            DisplayRow3 = rows != null && rows.Count > 2 ? GetStringByToken(rows[2]) : string.Empty;

            var alignment = Config.IsRTL ? TextAlignment.End : TextAlignment.Start;
            TextAlignmentRow1 = alignment;
            TextAlignmentRow2 = alignment;
            TextAlignmentRow3 = alignment;
            TextAlignmentStatus = TextAlignment.Center;

            SetStatusName();
            SetStatusAndPriorityColor();

            // Rows that show the distance are refreshed while the task is listed, until
            // StopTimerXF.
            if (_distanceTimer == null && rows != null && rows.Any(row => row?.Contains("[Distance]") == true))
            {
                _distanceTimer = new StoppableTimer(TimeSpan.FromSeconds(30), () => UpdateDistanceFromCurrentLocationText(true));
                _distanceTimer.Start();
            }
        }

        /// <summary>
        /// Stops refreshing the distance in the display rows.
        /// </summary>
        public void StopTimerXF()
        {
            _distanceTimer?.Stop();
            _distanceTimer = null;
        }

        public void SetStatusName()
        {
            StatusName = StatusText();
        }

        /// <summary>
        /// The server's label of the status; its enum name until the config has been read.
        /// </summary>
        private string StatusText()
        {
            return Config.TaskStatuses == null ? Status.ToString() : Config.GetStatusName(Status);
        }

        public void SetStatusAndPriorityColor()
        {
            switch (Status)
            {
                case TaskStatus.New: StatusColor = StyleKit.TaskStatusColors.New; break;
                case TaskStatus.SMSSent: StatusColor = StyleKit.TaskStatusColors.SMSSent; break;
                case TaskStatus.Acknowledged: StatusColor = StyleKit.TaskStatusColors.Acknowledged; break;
                case TaskStatus.InProgress: StatusColor = StyleKit.TaskStatusColors.InProgress; break;
                case TaskStatus.Suspended: StatusColor = StyleKit.TaskStatusColors.Suspended; break;
                case TaskStatus.Closed: StatusColor = StyleKit.TaskStatusColors.Closed; break;
                case TaskStatus.NotDone: StatusColor = StyleKit.TaskStatusColors.NotDone; break;
                case TaskStatus.Decline: StatusColor = StyleKit.TaskStatusColors.Decline; break;
                case TaskStatus.EnRoute: StatusColor = StyleKit.TaskStatusColors.EnRoute; break;
                case TaskStatus.Arrived: StatusColor = StyleKit.TaskStatusColors.Arrived; break;
                case TaskStatus.Loading: StatusColor = StyleKit.TaskStatusColors.Loading; break;
                case TaskStatus.Unloading: StatusColor = StyleKit.TaskStatusColors.Unloading; break;
                case TaskStatus.ReadyForReview: StatusColor = StyleKit.TaskStatusColors.ReadyForReview; break;
                case TaskStatus.ReadyForApproval: StatusColor = StyleKit.TaskStatusColors.ReadyForApproval; break;
                default: StatusColor = StyleKit.TaskStatusColors.Custom; break;
            }

            switch (ResolvePriority)
            {
                case 1: PriorityColor = StyleKit.TaskPriorityColors.Lowest; break;
                case 2: PriorityColor = StyleKit.TaskPriorityColors.Low; break;
                case 3: PriorityColor = StyleKit.TaskPriorityColors.Normal; break;
                case 4: PriorityColor = StyleKit.TaskPriorityColors.High; break;
                case 5: PriorityColor = StyleKit.TaskPriorityColors.Highest; break;
                case 6: PriorityColor = StyleKit.TaskPriorityColors.Urgent; break;
                default: PriorityColor = StyleKit.TaskPriorityColors.None; break;
            }
        }

        /// <summary>
        /// Recomputes Distance from the last known location; without a location on either side it
        /// becomes double.MaxValue. With updateDisplayRows the rows are rebuilt as well.
        /// </summary>
        public void UpdateDistanceFromCurrentLocationText(bool updateDisplayRows)
        {
            var location = MyUtils.GetLastKnownLocation();
            Distance = location != null && location.HasLocation && HasLocation
                ? MyUtils.CalcHaversineDistance(location.Latitude, location.Longitude, ResolveY, ResolveX)
                : double.MaxValue;

            if (updateDisplayRows)
            {
                SetDisplayRows();
            }
        }

        /// <summary>
        /// The value the task is grouped by under a group-by setting: its type name, customer,
        /// work order, or the Data column whose label the setting names.
        /// </summary>
        public string GetKeyToGroupBy(string groupBy)
        {
            if (string.IsNullOrEmpty(groupBy))
            {
                return string.Empty;
            }
            if (groupBy.StartsWith(GroupTaskByString.TaskType))
            {
                return TaskType?.Name ?? string.Empty;
            }
            if (groupBy.StartsWith(GroupTaskByString.CustomerName))
            {
                return !string.IsNullOrEmpty(Poi?.Name) ? Poi.Name : CustomerName ?? string.Empty;
            }
            if (groupBy.StartsWith(GroupTaskByString.WorkOrder))
            {
                return WorkOrder == null ? string.Empty : $"{WorkOrder.Description} - {WorkOrder.Number}";
            }

            return GetDataToGroupBy(groupBy) ?? string.Empty;
        }

        /// <summary>
        /// The Data column whose label in Config.TaskUserDataArrayForGroupBy is groupBy; null when
        /// no label matches.
        /// </summary>
        public string GetDataToGroupBy(string groupBy)
        {
            var labels = Config.TaskUserDataArrayForGroupBy;
            if (labels == null || string.IsNullOrEmpty(groupBy))
            {
                return null;
            }

            var index = labels.FindIndex(label => !string.IsNullOrEmpty(label) && groupBy.StartsWith(label));
            return index < 0 ? null : GetData(index + 1);
        }

        /// <summary>
        /// Reads AdditionalInfoXml, laid out as
        /// &lt;AdditionalInfoXml&gt;&lt;Group&gt;&lt;Title&gt;t&lt;/Title&gt;&lt;Item&gt;&lt;Id/&gt;&lt;Label/&gt;&lt;Value/&gt;&lt;/Item&gt;...&lt;/Group&gt;...&lt;/AdditionalInfoXml&gt;,
        /// into AdditionalInfoParsed. A title written as "a|b" makes group b under menu a. Empty or
        /// unreadable XML leaves it null.
        /// </summary>
        public void ParseAdditionalInfoXml()
        {
            AdditionalInfoParsed = null;
            if (string.IsNullOrWhiteSpace(AdditionalInfoXml))
            {
                return;
            }

            try
            {
                var parsed = new Dictionary<string, List<Tuple<string, string, string>>>();
                foreach (var group in XElement.Parse(AdditionalInfoXml).Elements("Group"))
                {
                    var title = group.ElementValueOrEmptyString("Title");
                    if (!parsed.TryGetValue(title, out var items))
                    {
                        items = new List<Tuple<string, string, string>>();
                        parsed.Add(title, items);
                    }

                    foreach (var item in group.Elements("Item"))
                    {
                        items.Add(Tuple.Create(item.ElementValueOrEmptyString("Id"),
                            item.ElementValueOrEmptyString("Label"), item.ElementValueOrEmptyString("Value")));
                    }
                }

                AdditionalInfoParsed = parsed.Count > 0 ? parsed : null;
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Warning(ex, "Unable to parse the additional info of task {TaskNumber}", Number);
            }
        }

        /// <summary>
        /// Reads ExternalFilesXml, laid out as
        /// &lt;ExternalFiles&gt;&lt;File&gt;&lt;ID/&gt;&lt;Name/&gt;&lt;URL/&gt;&lt;AccessType/&gt;&lt;/File&gt;...&lt;/ExternalFiles&gt;,
        /// into ExternalFiles. Empty or unreadable XML leaves it null.
        /// </summary>
        public void ParseExternalFilesXml()
        {
            ExternalFiles = null;
            if (string.IsNullOrWhiteSpace(ExternalFilesXml))
            {
                return;
            }

            try
            {
                ExternalFiles = XElement.Parse(ExternalFilesXml).Elements("File")
                    .Select(file => new ExternalFile(file.ElementValueOrEmptyString("ID"),
                        file.ElementValueOrEmptyString("Name"),
                        file.ElementValueOrEmptyString("URL"),
                        Enum.TryParse(file.ElementValueOrEmptyString("AccessType"), out AccessType accessType) ? accessType : default))
                    .ToList();
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Warning(ex, "Unable to parse the external files of task {TaskNumber}", Number);
            }
        }

        /// <summary>
        /// True when every stored column except IsHidden holds the same value in both tasks.
        /// </summary>
        public bool EqualsToTask(ref Task other)
        {
            if (other == null)
            {
                return false;
            }

            var mine = StoredValues();
            var theirs = other.StoredValues();
            return mine.SequenceEqual(theirs);
        }

        private IEnumerable<object> StoredValues()
        {
            var values = new List<object>
            {
                Guid, Id, Number, Description, Latitude, Longitude, Status, EmployeeName, CustomerName,
                PointOfInterestGuid, TaskTypeGuid, Email, Notes, Phone1, Phone2, ContactName, TimeWindows,
                Address, DueDate, StartDate, AdditionalInfoXml, IsCatalogLimited,
                LimitCatalogCategoriesSelectionToCodes, LimitCatalogItemsSelectionToCatalogNumbers,
                MaximalRadiusForEntriesKM, Flags, OrderInRoute, WorkOrderID, Priority, ExternalFilesXml,
                PointOfInterestContactGuid, ContractorName
            };
            for (int i = 1; i <= 40; i++)
            {
                values.Add(GetData(i));
            }

            return values;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
