/*
 * Main menu layout: Main, 0, or Distribution, 1.
 */
namespace EldaVio.Shared.Enums
{
    public enum MainMenuType
    {
        Main = 0,
        Distribution = 1,
    }
}
