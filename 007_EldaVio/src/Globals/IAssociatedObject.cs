/*
 * Contract that returns an associated object's name and odometer, both as strings.
 */
using Xamarin.Forms;

namespace EldaVio.Globals
{
    public interface IAssociatedObject
    {
        string GetName();
        string GetOdometer();
    }
}
