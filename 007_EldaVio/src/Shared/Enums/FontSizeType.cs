/*
 * Five font sizes, rising from ExtraSmall at 0 to ExtraLarge at 4.
 */
namespace EldaVio.Shared.Enums
{
    public enum FontSizeType
    {
        ExtraSmall = 0,
        Small = 1,
        Medium = 2,
        Large = 3,
        ExtraLarge = 4,
    }
}
