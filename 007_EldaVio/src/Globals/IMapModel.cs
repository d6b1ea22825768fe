/*
 * Data for one map item: three display text rows, a map position, and an image given by URL and
 * numeric ID.
 */
using Xamarin.Forms.Maps;

namespace EldaVio.Globals
{
    public interface IMapModel
    {
        string DisplayRow1 { get; set; }

        string DisplayRow2 { get; set; }

        string DisplayRow3 { get; set; }

        Position Location { get; set; }

        string ImageUrl { get; set; }

        int ImageID { get; set; }
    }
}
