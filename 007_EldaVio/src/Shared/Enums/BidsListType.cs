/*
 * Which bid list to load: open, won, or all the rest.
 */
namespace EldaVio.Shared.Enums
{
    public enum BidsListType
    {
        Open = 0,
        Won = 1,
        NotOpenAndNotWon = 2,
    }
}
