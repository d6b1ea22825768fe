/*
 * Shared Name and Code shape for task types and their categories.
 */
namespace EldaVio.Shared.DataModels.DatabaseTables
{
    public interface ITaskTypeAndTypeCategory
    {
        string Name { get; set; }

        string Code { get; set; }
    }
}
