using System.Globalization;
using PhoneNumbers;

namespace EldaVio.Globals
{
    /// <summary>
    /// Countries by their ISO 3166 codes, with their international dialling codes.
    /// </summary>
    public static class ISO3166
    {
        /// <summary>
        /// The country of a two-letter code, any case; null for a code that names no country.
        /// </summary>
        public static ISO3166Country FromAlpha2(string alpha2)
        {
            if (string.IsNullOrEmpty(alpha2))
            {
                return null;
            }

            alpha2 = alpha2.ToUpperInvariant();
            RegionInfo region;
            try
            {
                region = new RegionInfo(alpha2);
            }
            catch (System.ArgumentException)
            {
                return null;
            }

            int dialCode = PhoneNumberUtil.GetInstance().GetCountryCodeForRegion(alpha2);
            return new ISO3166Country(region.EnglishName, alpha2, region.ThreeLetterISORegionName, region.GeoId,
                dialCode == 0 ? new string[0] : new[] { dialCode.ToString(CultureInfo.InvariantCulture) });
        }
    }
}
