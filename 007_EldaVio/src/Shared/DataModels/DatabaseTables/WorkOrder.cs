using EldaVio.Shared.Enums;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A work order groups tasks; tasks point at it through WorkOrderID, its server id.
    /// </summary>
    public class WorkOrder
    {
        public WorkOrder()
        {
        }

        public WorkOrder(Guid guid, int id, string description, long number, string employeeName, string customerName,
            string notes, DateTime dueDate, DateTime startDate, WorkOrderStatus status, string address,
            Guid workOrderTypeGuid, string data1, string data2, string data3, string data4, string data5, string data6,
            string data7, string data8, string data9, string data10, string data11, string data12, string data13,
            string data14, string data15, string data16, string data17, string data18, string data19, string data20)
        {
            Guid = guid;
            ID = id;
            Description = description;
            Number = number;
            EmployeeName = employeeName;
            CustomerName = customerName;
            Notes = notes;
            DueDate = dueDate;
            StartDate = startDate;
            Status = status;
            Address = address;
            WorkOrderTypeGuid = workOrderTypeGuid;
            Data1 = data1; Data2 = data2; Data3 = data3; Data4 = data4; Data5 = data5;
            Data6 = data6; Data7 = data7; Data8 = data8; Data9 = data9; Data10 = data10;
            Data11 = data11; Data12 = data12; Data13 = data13; Data14 = data14; Data15 = data15;
            Data16 = data16; Data17 = data17; Data18 = data18; Data19 = data19; Data20 = data20;
        }

        /// <summary>
        /// The server's id of the work order, the key tasks refer to.
        /// </summary>
        [PrimaryKey]
        public int ID { get; set; }

        [Indexed]
        public Guid Guid { get; set; }

        public string Description { get; set; }

        public long Number { get; set; }

        public string EmployeeName { get; set; }

        public string CustomerName { get; set; }

        public string Notes { get; set; }

        public DateTime DueDate { get; set; }

        public DateTime StartDate { get; set; }

        public WorkOrderStatus Status { get; set; }

        public string Address { get; set; }

        [ForeignKey(typeof(WorkOrderType))]
        public Guid WorkOrderTypeGuid { get; set; }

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

        [ManyToOne]
        public WorkOrderType WorkOrderType { get; set; }

        /// <summary>
        /// The tasks of the work order; filled by the with-children reads.
        /// </summary>
        [OneToMany]
        public List<Task> Tasks { get; set; }
    }
}
