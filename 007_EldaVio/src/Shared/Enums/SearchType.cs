/*
 * Search scope: Private, 0, or Global, 1.
 */
namespace EldaVio.Shared.Enums
{
    public enum SearchType
    {
        Private = 0,
        Global = 1,
    }
}
