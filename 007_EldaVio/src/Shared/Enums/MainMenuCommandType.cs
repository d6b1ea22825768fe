/*
 * Main menu commands, numbered 0 to 4.
 */
namespace EldaVio.Shared.Enums
{
    public enum MainMenuCommandType
    {
        Tasks = 0,
        Forms = 1,
        Location = 2,
        Settings = 3,
        TasksOthers = 4,
    }
}
