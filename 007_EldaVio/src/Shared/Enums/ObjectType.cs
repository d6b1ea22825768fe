/*
 * Scope of an object: company, group or employee; Unknown is -1, not 0.
 */
namespace EldaVio.Shared.Enums
{
    public enum ObjectType
    {
        WholeCompany = 0,
        Group = 1,
        Employee = 2,
        Unknown = -1,
    }
}
