/*
 * Platform hook that returns the current culture and country code.
 */
using System.Globalization;

namespace EldaVio.Globals
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        string GetCurrentCountryCode();
    }
}
