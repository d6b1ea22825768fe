/*
 * Screen opened at startup; MainMenuPage and TasksUnassigned are other names for MainMenu, 0, and
 * UnassignedTasks, 2.
 */
namespace EldaVio.Shared.Enums
{
    public enum StartupScreenType
    {
        MainMenu = 0,
        Tasks = 1,
        UnassignedTasks = 2,
        ActiveDevices = 3,
        Forms = 4,
        Bids = 5,
        Map = 6,
        Distribution = 7,
        MainMenuPage = MainMenu,
        TasksUnassigned = UnassignedTasks,
    }
}
