/*
 * User role; Employee, 0, is the default of an unset value.
 */
namespace EldaVio.Shared.Enums
{
    public enum UserType
    {
        Employee = 0,
        Manager = 1,
    }
}
