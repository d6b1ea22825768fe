/*
 * Resource kinds; Employee, 0, is the default of an unset value.
 */
namespace EldaVio.Shared.Enums
{
    public enum ResourceType
    {
        Employee = 0,
        Vehicle = 1,
        Sensor = 2,
    }
}
