/*
 * Source of a location fix, from GPS to IP; None is 0.
 */
namespace EldaVio.Shared.Enums
{
    public enum LocationType
    {
        None = 0,
        GPS = 1,
        ServingCellLocation = 2,
        SameCell = 3,
        Cell = 4,
        HoneywellCell = 5,
        Network = 6,
        IP = 7,
    }
}
