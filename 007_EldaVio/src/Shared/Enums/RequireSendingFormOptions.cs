/*
 * Form sending requirement: No, Yes, or decided ByTaskType.
 */
namespace EldaVio.Shared.Enums
{
    public enum RequireSendingFormOptions
    {
        No = 0,
        Yes = 1,
        ByTaskType = 2,
    }
}
