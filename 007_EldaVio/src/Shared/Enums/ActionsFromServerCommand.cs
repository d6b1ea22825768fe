namespace EldaVio.Shared.Enums
{
    /// <summary>
    /// Actions the server can ask the app to run in a set order.
    /// </summary>
    public enum ActionsFromServerCommand
    {
        CreateFormByTask = 0,
    }
}
