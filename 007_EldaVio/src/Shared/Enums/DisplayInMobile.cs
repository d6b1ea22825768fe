/*
 * How an item shows on mobile: display, hide or remove; None is 0.
 */
namespace EldaVio.Shared.Enums
{
    public enum DisplayInMobile
    {
        None = 0,
        Display = 1,
        Hide = 2,
        Remove = 3,
    }
}
