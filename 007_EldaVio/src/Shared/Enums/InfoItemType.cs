/*
 * Kinds of info rows, from general text to phone, address, files and a blank cell.
 */
namespace EldaVio.Shared.Enums
{
    public enum InfoItemType
    {
        General = 0,
        Label = 1,
        MoreInfo = 2,
        PhoneNumber = 3,
        Address = 4,
        PoiFiles = 5,
        BlankCell = 6,
    }
}
