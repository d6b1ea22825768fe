/*
 * An immutable record for one country: its name, two- and three-letter codes, numeric code and
 * optional dial codes. The values are set once in the constructor.
 */
namespace EldaVio.Globals
{
    public class ISO3166Country
    {
        public ISO3166Country(string name, string alpha2, string alpha3, int numericCode, string[] dialCodes = null)
        {
            this.Name = name;
            this.Alpha2 = alpha2;
            this.Alpha3 = alpha3;
            this.NumericCode = numericCode;
            // DialCodes stays null when the caller omits it, so readers must check for null before
            // enumerating.
            this.DialCodes = dialCodes;
        }

        public string Name { get; private set; }
        public string Alpha2 { get; private set; }
        public string Alpha3 { get; private set; }
        public int NumericCode { get; private set; }
        public string[] DialCodes { get; private set; }
    }
}
