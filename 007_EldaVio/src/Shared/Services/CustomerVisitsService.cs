using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Xml.Linq;
using Autofac;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Network;

namespace EldaVio.Shared.Services
{
    public class CustomerVisitsService : ICustomerVisitsService
    {
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;
        private readonly ITasksService _tasksService;

        public CustomerVisitsService()
        {
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
        }

        /// <summary>
        /// The decoded Data holds one CustomerVisit element per visit with TaskGuid, TaskNumber,
        /// StartDate (ddMMyyyyHHmm), ResourceName, Description, Status and TaskTypeGuid.
        /// </summary>
        public async Task<List<CustomerVisit>> GetCustomerVisitsAsync(DataModels.DatabaseTables.Task task)
        {
            var response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestTaskCustomerVisits, null, 0, $"<TaskGuid>{task.Guid}</TaskGuid>");
            if (response == null)
            {
                return null;
            }

            var customerVisits = new List<CustomerVisit>();
            var data = MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data"));
            if (string.IsNullOrEmpty(data))
            {
                return customerVisits;
            }

            var xDocument = XDocument.Parse(data);
            xDocument.StripNamespace();
            foreach (var xmlCustomerVisit in xDocument.Descendants("CustomerVisit"))
            {
                customerVisits.Add(new CustomerVisit
                {
                    TaskGuid = Guid.TryParse(xmlCustomerVisit.ElementValueOrEmptyString("TaskGuid"), out var taskGuid) ? taskGuid : Guid.Empty,
                    TaskNumber = xmlCustomerVisit.ElementValueOrEmptyString("TaskNumber"),
                    StartDate = DateTime.TryParseExact(xmlCustomerVisit.ElementValueOrEmptyString("StartDate"), "ddMMyyyyHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var startDate) ? startDate : DateTime.MinValue,
                    ResourceName = xmlCustomerVisit.ElementValueOrEmptyString("ResourceName"),
                    Description = xmlCustomerVisit.ElementValueOrEmptyString("Description"),
                    Status = xmlCustomerVisit.ElementValueOrEmptyString("Status"),
                    TaskType = Guid.TryParse(xmlCustomerVisit.ElementValueOrEmptyString("TaskTypeGuid"), out var taskTypeGuid) ? _tasksService.GetTaskType(taskTypeGuid) : null
                });
            }

            return customerVisits;
        }
    }
}
