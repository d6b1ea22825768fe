using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services
{
    public interface IWorkOrdersService
    {
        /// <summary>
        /// Only Number and Description are loaded, for list rows.
        /// </summary>
        WorkOrder GetWorkOrderForDisplay(int workOrderId);
    }
}
