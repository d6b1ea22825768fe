/*
 * Access mode: none, direct, or proxied through the server; None is 0.
 */
namespace EldaVio.Shared.Enums
{
    public enum AccessType
    {
        None = 0,
        DirectAccess = 1,
        ServerProxied = 2,
    }
}
