/*
 * Log kinds; Test, 0, is the default of an unset value.
 */
namespace EldaVio.Shared.Enums
{
    public enum LogType
    {
        Test = 0,
        Hello = 1,
    }
}
