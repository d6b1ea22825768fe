/*
 * Turns XML records into entity objects: tasks, work orders, icon sets, icons, task workflows,
 * workflow task types and workflow steps. Each method reads child elements by name and converts
 * them with TryParse. A value that fails to parse falls back to -1 for ids, 0 for numbers and
 * enums, and Guid.Empty for GUIDs, then everything goes to the entity's constructor. Dates are the
 * exception: they use ParseExact and throw on bad input. The methods read no fields, so they can
 * be called independently and in any order.
 */
using System;
using System.Xml.Linq;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Enums;
using EldaVio.DataModels.DatabaseTables;
using System.Globalization;
using System.Xml;
using EldaVio.DataModels.DatabaseTables.Workflows;

namespace EldaVio.Shared.Services
{
    public partial class TransactionsService : ITransactionsService
    {
        /// <summary>
        /// Builds a Task from one task element. Malformed numbers, enums and GUIDs become defaults,
        /// but a malformed DueDate or StartDate throws and aborts the whole task. The guid
        /// parameter is not read here; the task's own Guid comes from the element's Guid child.
        /// </summary>
        private Task ParseTask(XElement task, Guid guid)
        {
            // The -1 fallback lets callers tell an unparsable or absent Id apart from any real id
            // that TryParse could produce from non-negative text.
            bool taskIdParsingResult = Int64.TryParse(task.ElementValueOrEmptyString("Id"), out long taskId);
            long taskSrvId = taskIdParsingResult ? taskId : -1;
            string description = task.ElementValueOrEmptyString("Description");
            string taskNumberString = task.ElementValueOrEmptyString("TaskNum");
            string employeeName = task.ElementValueOrEmptyString("EmployeeName");
            string notes = task.ElementValueOrEmptyString("Notes");
            string phone1 = task.ElementValueOrEmptyString("Phone1");
            string phone2 = task.ElementValueOrEmptyString("Phone2");
            string contactname = task.ElementValueOrEmptyString("ContactName");
            string timeWindows = task.ElementValueOrEmptyString("TimeWindows");
            // The forty DataN values are kept as raw strings with no conversion and are passed to
            // the constructor in numeric order.
            string data1 = task.ElementValueOrEmptyString("Data1");
            string data2 = task.ElementValueOrEmptyString("Data2");
            string data3 = task.ElementValueOrEmptyString("Data3");
            string data4 = task.ElementValueOrEmptyString("Data4");
            string data5 = task.ElementValueOrEmptyString("Data5");
            string data6 = task.ElementValueOrEmptyString("Data6");
            string data7 = task.ElementValueOrEmptyString("Data7");
            string data8 = task.ElementValueOrEmptyString("Data8");
            string data9 = task.ElementValueOrEmptyString("Data9");
            string data10 = task.ElementValueOrEmptyString("Data10");
            string data11 = task.ElementValueOrEmptyString("Data11");
            string data12 = task.ElementValueOrEmptyString("Data12");
            string data13 = task.ElementValueOrEmptyString("Data13");
            string data14 = task.ElementValueOrEmptyString("Data14");
            string data15 = task.ElementValueOrEmptyString("Data15");
            string data16 = task.ElementValueOrEmptyString("Data16");
            string data17 = task.ElementValueOrEmptyString("Data17");
            string data18 = task.ElementValueOrEmptyString("Data18");
            string data19 = task.ElementValueOrEmptyString("Data19");
            string data20 = task.ElementValueOrEmptyString("Data20");
            string data21 = task.ElementValueOrEmptyString("Data21");
            string data22 = task.ElementValueOrEmptyString("Data22");
            string data23 = task.ElementValueOrEmptyString("Data23");
            string data24 = task.ElementValueOrEmptyString("Data24");
            string data25 = task.ElementValueOrEmptyString("Data25");
            string data26 = task.ElementValueOrEmptyString("Data26");
            string data27 = task.ElementValueOrEmptyString("Data27");
            string data28 = task.ElementValueOrEmptyString("Data28");
            string data29 = task.ElementValueOrEmptyString("Data29");
            string data30 = task.ElementValueOrEmptyString("Data30");
            string data31 = task.ElementValueOrEmptyString("Data31");
            string data32 = task.ElementValueOrEmptyString("Data32");
            string data33 = task.ElementValueOrEmptyString("Data33");
            string data34 = task.ElementValueOrEmptyString("Data34");
            string data35 = task.ElementValueOrEmptyString("Data35");
            string data36 = task.ElementValueOrEmptyString("Data36");
            string data37 = task.ElementValueOrEmptyString("Data37");
            string data38 = task.ElementValueOrEmptyString("Data38");
            string data39 = task.ElementValueOrEmptyString("Data39");
            string data40 = task.ElementValueOrEmptyString("Data40");
            string address = task.ElementValueOrEmptyString("Address");
            string contractorName = task.ElementValueOrEmptyString("ContractorName");
            // A missing or non-numeric OrderInRoute becomes 0.
            int orderInRouteParseResult = Int32.TryParse(task.ElementValueOrEmptyString("OrderInRoute"), out Int32 orderInRoute) ? orderInRoute : 0;
            // Enum.TryParse accepts either a member name or a numeric string. A number that
            // matches no defined member is still accepted as that value, so "99" yields
            // (TaskStatus)99 rather than the 0 fallback.
            TaskStatus status = Enum.TryParse<TaskStatus>(task.ElementValueOrEmptyString("Status"), out TaskStatus statusEnum) ? statusEnum : 0;
            // AllowLeadingSign lets a value such as "-12.5" parse as a negative coordinate.
            // AllowThousands with the invariant culture reads "1,234.5" as 1234.5.
            double xParsingResult = Double.TryParse(task.ElementValueOrEmptyString("X"), NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands | NumberStyles.AllowExponent | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double parsedValue) ? parsedValue : 0;
            // Y uses the same number styles as X. The constructor receives the out variables
            // parsedY and parsedValue, with Y before X. On failure, double.TryParse sets its out
            // value to 0, so these match the ternary results.
            double YParsingResult = Double.TryParse(task.ElementValueOrEmptyString("Y"), NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands | NumberStyles.AllowExponent | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double parsedY) ? parsedY : 0;
            // The format is twelve digits: day, month and four-digit year, then hour and minute.
            // There is no TryParse fallback, so an empty or malformed value throws FormatException
            // out of ParseTask.
            DateTime dueDate = DateTime.ParseExact(task.ElementValueOrEmptyString("DueDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            DateTime startDate = DateTime.ParseExact(task.ElementValueOrEmptyString("StartDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            string customerName = task.ElementValueOrEmptyString("CustomerName");
            // On failure Guid.TryParse sets the out value to Guid.Empty. The out variables
            // pointOfInterestGuid and pointOfInterestContactGuid therefore carry the same values
            // as the ternary results, and those are what the constructor receives.
            Guid pointOfInterestContactGuidParseResult = Guid.TryParse(task.ElementValueOrEmptyString("PointOfInterestContactGuid"), out Guid pointOfInterestContactGuid) ? pointOfInterestContactGuid : Guid.Empty;
            Guid pointOfInterestGuidParseResult = Guid.TryParse(task.ElementValueOrEmptyString("PointOfInterestGuid"), out Guid pointOfInterestGuid) ? pointOfInterestGuid : Guid.Empty;
            Guid taskTypeGuidParseResult = Guid.TryParse(task.ElementValueOrEmptyString("TaskTypeGuid"), out Guid taskTypeGuid) ? taskTypeGuid : Guid.Empty;
            // Unlike the text fields, this keeps the whole child element serialized as XML,
            // including its own tag and any nested elements. An absent element gives null rather
            // than an empty string, and the same holds for ExternalFiles below.
            string additionalInfoXml = task.Element("AdditionalInfoXml")?.ToString();
            string externalFilesList = task.Element("ExternalFiles")?.ToString();
            string limitCatalogCategoriesSelectionToCodes = task.ElementValueOrEmptyString("LimitCatalogCategoriesSelectionToCodes");
            string limitCatalogItemsSelectionToCatalogNumbers = task.ElementValueOrEmptyString("LimitCatalogItemsSelectionToCatalogNumbers");
            // The task counts as catalog-limited when either list is non-empty; both empty means
            // unrestricted.
            bool isCatalogLimited = limitCatalogCategoriesSelectionToCodes.Length > 0 || limitCatalogItemsSelectionToCatalogNumbers.Length > 0;
            Guid guidParsingResult = Guid.TryParse(task.ElementValueOrEmptyString("Guid"), out Guid taskGuid) ? taskGuid : Guid.Empty;
            // Unlike X and Y, AllowLeadingSign is not included. "-3" fails and becomes 0, while
            // "1,500.5" parses as 1500.5.
            double maximalRadiusForEntriesParsingResult = Double.TryParse(task.ElementValueOrEmptyString("MaximalRadiusForEntriesKM"), NumberStyles.AllowThousands | NumberStyles.AllowExponent | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double maximalRadiusForEnries) ? maximalRadiusForEnries : 0;
            // A comma-separated list of flag names, or a numeric string, is combined into a single
            // TaskFlags value; unparsable text gives no flags.
            TaskFlags taskFlags = Enum.TryParse<TaskFlags>(task.ElementValueOrEmptyString("Flags"), out TaskFlags taskFlagsValue) ? taskFlagsValue : 0;
            string email = task.ElementValueOrEmptyString("Email");
            int workOrderSrvIdParsingResult = Int32.TryParse(task.ElementValueOrEmptyString("WorkOrderId"), out Int32 workOrderSrvIdValue) ? workOrderSrvIdValue : 0;
            int priorityParsingResult = Int32.TryParse(task.ElementValueOrEmptyString("Priority"), out Int32 priorityValue) ? priorityValue : 0;
            // Arguments are positional, and most of them are strings. Swapping two string
            // arguments would compile and silently store the values in the wrong fields, so any
            // new element must be added at the matching constructor position.
            Task parsedTask = new Task(guidParsingResult, taskSrvId, taskNumberString, description, parsedY, parsedValue, status, employeeName, customerName, pointOfInterestGuid, taskTypeGuid, email, notes, phone1, phone2, contactname, timeWindows, data1, data2, data3, data4, data5, data6, data7, data8, data9, data10, data11, data12, data13, data14, data15, data16, data17, data18, data19, data20, data21, data22, data23, data24, data25, data26, data27, data28, data29, data30, data31, data32, data33, data34, data35, data36, data37, data38, data39, data40, address, dueDate, startDate, additionalInfoXml, isCatalogLimited, limitCatalogCategoriesSelectionToCodes, limitCatalogItemsSelectionToCatalogNumbers, maximalRadiusForEntriesParsingResult, taskFlags, orderInRouteParseResult, workOrderSrvIdParsingResult, priorityParsingResult, externalFilesList, pointOfInterestContactGuid, contractorName, null, null);
            return parsedTask;
        }

        /// <summary>
        /// Builds a WorkOrder from one work order element, using the same fallbacks as ParseTask
        /// but with only twenty DataN fields. WorkOrderId is read as Int32 and WorkOrderNumber as
        /// Int64; both default to 0.
        /// </summary>
        private WorkOrder ParseWorkOrder(XElement workOrder)
        {
            Guid workOrderGuid = Guid.TryParse(workOrder.ElementValueOrEmptyString("Guid"), out Guid workOrderGuidValue) ? workOrderGuidValue : Guid.Empty;
            int workOrderId = Int32.TryParse(workOrder.ElementValueOrEmptyString("WorkOrderId"), out Int32 workOrderIdValue) ? workOrderIdValue : 0;
            string description = workOrder.ElementValueOrEmptyString("Description");
            Int64 workOrderNumber = Int64.TryParse(workOrder.ElementValueOrEmptyString("WorkOrderNumber"), out Int64 workOrderNumberValue) ? workOrderNumberValue : 0;
            string customerName = workOrder.ElementValueOrEmptyString("CustomerName");
            string employeeName = workOrder.ElementValueOrEmptyString("EmployeeName");
            var notes = workOrder.ElementValueOrEmptyString("Notes");
            Guid workOrderTypeGuid = Guid.TryParse(workOrder.ElementValueOrEmptyString("WorkOrderTypeGuid"), out Guid workOrderTypeGuidValue) ? workOrderTypeGuidValue : Guid.Empty;
            // Same twelve-digit day-month-year-hour-minute format as tasks. A missing or malformed
            // DueDate or StartDate throws FormatException.
            DateTime dueDate = DateTime.ParseExact(workOrder.ElementValueOrEmptyString("DueDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            DateTime startDate = DateTime.ParseExact(workOrder.ElementValueOrEmptyString("StartDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture);
            // Undefined numeric status values are accepted as-is; only non-numeric, unknown text
            // falls back to 0.
            WorkOrderStatus status = Enum.TryParse<WorkOrderStatus>(workOrder.ElementValueOrEmptyString("Status"), out WorkOrderStatus statusValue) ? statusValue : 0;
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
            // In this constructor employeeName comes before customerName, which is the reverse of
            // the Task constructor's order.
            return new WorkOrder(workOrderGuid, workOrderId, description, workOrderNumber, employeeName, customerName, notes, dueDate, startDate, status, address, workOrderTypeGuid, data1, data2, data3, data4, data5, data6, data7, data8, data9, data10, data11, data12, data13, data14, data15, data16, data17, data18, data19, data20);
        }

        /// <summary>
        /// Builds an IconSet from its Id and Name; an unparsable Id becomes -1.
        /// </summary>
        private IconSet ParseIconSet(XElement iconSet)
        {
            Int64 id = Int64.TryParse(iconSet.ElementValueOrEmptyString("Id"), out Int64 iconSetId) ? iconSetId : -1;
            
            string name = iconSet.ElementValueOrEmptyString("Name");
            return new IconSet(id, name);
        }

        /// <summary>
        /// Builds an Icon by loading the Svg text as an XML document, stripping commas from the
        /// root's viewBox attribute, and storing the re-serialized markup. IconSetId links the icon
        /// to its set and falls back to -1 like Id.
        /// </summary>
        private Icon ParseIcon(XElement icon)
        {
            Int64 id = Int64.TryParse(icon.ElementValueOrEmptyString("Id"), out Int64 iconId) ? iconId : -1;
            Int64 iconSetId = Int64.TryParse(icon.ElementValueOrEmptyString("IconSetId"), out Int64 iconSetid) ? iconSetid : -1;
            string code = icon.ElementValueOrEmptyString("Code");
            string svg = icon.ElementValueOrEmptyString("Svg");
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the SVG are not fetched
            // while loading.
            xmlDoc.XmlResolver = null;
            // LoadXml throws XmlException when Svg is empty or not well-formed, so one bad icon
            // aborts ParseIcon.
            xmlDoc.LoadXml(svg);
            XmlElement root_node = xmlDoc.DocumentElement;
            // The viewBox values are stored without commas.
            if (root_node.Attributes["viewBox"] != null)
            {
                var tmpViewBox = root_node.Attributes["viewBox"].Value;
                // For example, "0, 0, 24, 24" becomes "0 0 24 24". A value already separated only
                // by spaces is unchanged, and an icon with no viewBox skips this step.
                root_node.Attributes["viewBox"].Value = tmpViewBox.Replace(",", "");
            }
            // InnerXml re-serializes the whole document, so the stored SVG includes the viewBox
            // edit. It is not the original Svg string.
            Icon icon1 = new Icon(id, code, xmlDoc.InnerXml, iconSetId);

            return icon1;
        }

        /// <summary>
        /// Builds a TaskWorkflow from its Id (default -1) and Status (default 0).
        /// </summary>
        private TaskWorkflow ParseTaskWorkflow(XElement taskWorkflow)
        {
            Int64 id = Int64.TryParse(taskWorkflow.ElementValueOrEmptyString("Id"), out Int64 taskWorkflowId) ? taskWorkflowId : -1;
            TaskWorkflowStatus status = Enum.TryParse<TaskWorkflowStatus>(taskWorkflow.ElementValueOrEmptyString("Status"), out TaskWorkflowStatus taskWorkflowStatus) ? taskWorkflowStatus : 0;
            
            return new TaskWorkflow(id, status);
        }

        /// <summary>
        /// Builds the link between a task workflow and a task type. Both ids fall back to -1, and
        /// an unparsable TaskTypeGuid becomes Guid.Empty.
        /// </summary>
        private TaskWorkflowTaskType ParseTaskWorkflowTaskType(XElement taskWorkflowTaskType)
        {
            Int64 id = Int64.TryParse(taskWorkflowTaskType.ElementValueOrEmptyString("Id"), out Int64 taskWorkflowTaskTypeId) ? taskWorkflowTaskTypeId : -1;
            Int64 taskWorkflowId = Int64.TryParse(taskWorkflowTaskType.ElementValueOrEmptyString("TaskWorkflowId"), out Int64 taskWorkflowsaid) ? taskWorkflowsaid : -1;
            Guid taskTypeGuid = Guid.TryParse(taskWorkflowTaskType.ElementValueOrEmptyString("TaskTypeGuid"), out Guid taskTypeGuidValue) ? taskTypeGuidValue : Guid.Empty;
            
            return new TaskWorkflowTaskType(id, taskTypeGuid, taskWorkflowId);
        }

        /// <summary>
        /// Builds one workflow step from its id, owning workflow id, task status, form GUID, entry
        /// type and three flag sets. Each value falls back independently, so a step with every
        /// element missing still constructs, with ids of -1 and all other values zeroed.
        /// </summary>
        private TaskWorkflowStep ParseTaskWorkflowStep(XElement taskWorkflowStep)
        {
            Int64 id = Int64.TryParse(taskWorkflowStep.ElementValueOrEmptyString("Id"), out Int64 taskWorkflowStepId) ? taskWorkflowStepId : -1;
            Int64 taskWorkflowId = Int64.TryParse(taskWorkflowStep.ElementValueOrEmptyString("TaskWorkflowId"), out Int64 taskWorkflowId1) ? taskWorkflowId1 : -1;
            TaskStatus status = Enum.TryParse<TaskStatus>(taskWorkflowStep.ElementValueOrEmptyString("CurrentTaskStatus"), out TaskStatus taskStatus) ? taskStatus : 0;
            Guid formGuid = Guid.TryParse(taskWorkflowStep.ElementValueOrEmptyString("FormGuid"), out Guid taskWorkflowStepFormGuid) ? taskWorkflowStepFormGuid : Guid.Empty;
            EntryType entryType = Enum.TryParse<EntryType>(taskWorkflowStep.ElementValueOrEmptyString("EntryType"), out EntryType entryTypeValue) ? entryTypeValue : 0;
            // The three flag enums accept comma-separated member names or numbers; unparsable text
            // yields no flags.
            TaskWorkflowStepFlags flags = Enum.TryParse<TaskWorkflowStepFlags>(taskWorkflowStep.ElementValueOrEmptyString("Flags"), out TaskWorkflowStepFlags taskWorkflowStepFlags) ? taskWorkflowStepFlags : 0;
            ClientActionFlags actions = Enum.TryParse<ClientActionFlags>(taskWorkflowStep.ElementValueOrEmptyString("ClientActions"), out ClientActionFlags clientActionFlags) ? clientActionFlags : 0;
            ConditionFlags conditions = Enum.TryParse<ConditionFlags>(taskWorkflowStep.ElementValueOrEmptyString("Conditions"), out ConditionFlags conditionFlags) ? conditionFlags : 0;
            // The mask is kept as a plain Int32 read from its own element, with 0 when missing or
            // non-numeric.
            int conditionTasksMask = Int32.TryParse(taskWorkflowStep.ElementValueOrEmptyString("TasksInWorkOrderAndPreviousInRouteMustHaveStatusMask"), out int conditionTasksMaskValue) ? conditionTasksMaskValue : 0;

            return new TaskWorkflowStep(id, status, formGuid, entryType, flags, actions, conditions, taskWorkflowId, conditionTasksMask);
        }
    }
}
