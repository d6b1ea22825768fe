/*
 * Builds a running 16-bit checksum over a series of strings: each AddItem folds one string into
 * the stored value, and GetResult formats that value as four uppercase hex digits.
 */
namespace EldaVio.Globals
{
    public class CheckSumHelper
    {
        int value;

        int ControlChecksum(string pszItem, int nLength, int nChecksum)
        {
            for (int n = 0; n < nLength && pszItem[n] != 0; n++)
            {
                // Each character is shifted by its index, wrapped into 16 bits and XORed in, so
                // the value never exceeds 0xFFFF.
                nChecksum = (nChecksum ^ ((pszItem[n] << n) | (pszItem[n] >> 16 - n)) & 0xffff);

            }
            return nChecksum;
        }

        public string GetResult()
        {
            var result = value.ToString("X").ToUpper();
            // Left-pads with zeros to four digits; for example, 0x1A gives "1A" and then "001A".
            return "0000".Substring(0, 4 - result.Length) + result;
        }

        public void AddItem(string item)
        {
            var nLength = item.Length;
            var nChecksum = value;
            int result = ControlChecksum(item, nLength, nChecksum);
            value = result;
        }

    }
}
