/*
 * Provides standalone string helpers for null-tolerant searching, NCalc expression evaluation,
 * bracket matching, defaulting, truncation, AES encryption to Base64, and a code-point range test.
 * The expression helpers swallow every exception and report failure as false or 0. The helpers do
 * not call each other; the one link is EncryptAES, which hands its key and IV to the private
 * AesEncryptStringToBytes. IsCharRtl is also private to this class.
 */
using NCalc;
using EvaluateOptions = NCalc.ExpressionOptions;
using System; 
using System.Globalization;
using System.IO;
using System.Linq; 
using System.Security.Cryptography;
using System.Text;

namespace EldaVio.Shared.Globals
{
    public static class StringExtensions
    {
        /// <summary>
        /// str?.IndexOf yields a nullable int, and null &gt;= 0 is false, so a null str returns
        /// false instead of throwing. An empty value matches at index 0 and returns true, while a
        /// null value throws. The default comparison ignores case, so "Abc".SafeContains("bC") is
        /// true.
        /// </summary>
        public static bool SafeContains(this string str, string value, StringComparison comparisonType = StringComparison.OrdinalIgnoreCase)
        {
            return str?.IndexOf(value, comparisonType) >= 0;
        }

        /// <summary>
        /// Determines whether a string is IN a given list of strings
        /// </summary>
        /// <param name="source">The string source to check.</param>
        /// <param name="list">The list of strings to check against</param>
        /// <returns>true if the string is in, false otherwise</returns>
        public static bool In(this string source, params string[] list)
        {
            // The comparison is ordinal and case-sensitive, so "a".In("A") is false. A null source
            // returns false before the list is read, while a null array passed in place of the
            // params throws from Contains.
            return source != null && list.Contains(source, StringComparer.Ordinal);
        }

        /// <summary>
        /// NCalc evaluates the text without its expression cache, and the result is unboxed to
        /// bool. A syntax error or a non-boolean result both land in the catch and give false. For
        /// example, "1 &lt; 2" returns true, but "1 + 2" evaluates to a number, the cast throws,
        /// and the answer is false.
        /// </summary>
        public static bool EvaluateExpressionBool(this string str)
        {
            bool result = false;
            try
            {
                result = (bool)new Expression(str, EvaluateOptions.NoCache).Evaluate();
            } catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// When ignoreComma is false and the current UI culture writes decimals with a comma, every
        /// comma becomes a dot before evaluation. So "1,5 + 1" turns into "1.5 + 1" and yields 2.5.
        /// Pass ignoreComma when commas must stay as written. Any exception returns 0, so a result
        /// of 0 cannot be told apart from a failure.
        /// </summary>
        public static double EvaluateExpressionDouble(this string str, bool ignoreComma = false)
        {
            double result = 0;
            try
            {
                if (!ignoreComma &&  System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator.ToCharArray()[0] == ',' )
                    str = str.Replace(",", ".");

                // The evaluated value is printed and then reparsed with double.Parse. Both steps
                // use the current culture, so the decimal separator survives the round trip. A
                // null or non-numeric result, such as True, throws and falls back to 0.
                result = double.Parse(new Expression(str, EvaluateOptions.NoCache).Evaluate().ToString());
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// openPos must be the index just after the opening bracket. The counter starts at 1 for
        /// that bracket, rises on each further opener and falls on each closer; the index where it
        /// reaches 0 is returned, or -1 if the end comes first. For "a(b(c)d)e" with openPos 2 and
        /// ')', the counter is 2 at index 3, 1 at index 5 and 0 at index 7, so the result is 7.
        /// </summary>
        public static int FindClosingParentheses(this string text, int openPos, char closingParentheses)
        {
            int result = -1;
            bool found = false;

            int openCounter = 1;
            // Only ), ], } and > have a known opener. For any other closing char the opener is
            // '\0', nesting is not counted, and the first occurrence of that char from openPos is
            // returned.
            char openingParentheses = closingParentheses == ')' ? '(' : closingParentheses == ']' ? '[' : closingParentheses == '}' ? '{' : closingParentheses == '>' ? '<' : '\0';
            // openPos doubles as the loop cursor, and found stops the loop after the first match.
            // A negative openPos throws on the first read.
            for (; openPos < text.Length && !found; openPos++)
            {
                if (openingParentheses != '\0' && text[openPos] == openingParentheses)
                    openCounter++;
                else if (text[openPos] == closingParentheses)
                {
                    openCounter--;
                    if (openCounter == 0)
                    {
                        result = openPos;
                        found = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Only null and "" fall back to defaultValue; a whitespace-only string is returned as it
        /// is.
        /// </summary>
        public static string GetValueOrDefault(this string str, string defaultValue)
        {
            if (!string.IsNullOrEmpty(str))
                return str;
            return defaultValue;
        }

        /// <summary>
        /// Key and IV come from fixed literals, so the same clearValue always yields the same
        /// Base64 text. Aes.Key accepts only 16, 24 or 32 bytes and Aes.IV only 16, so the UTF-8
        /// lengths of those literals must fit or the setters throw. A null or empty clearValue
        /// throws ArgumentNullException from the helper, uncaught here.
        /// </summary>
        public static string EncryptAES(this string clearValue)
        {
            string result = "";
            byte[] key = Encoding.UTF8.GetBytes("KEY_PLACEHOLDER_");
            byte[] iv = Encoding.UTF8.GetBytes("IV_PLACEHOLDER__");

            // This instance only validates the key and IV and passes them on; the helper builds
            // its own Aes for the transform.
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                result = Convert.ToBase64String(AesEncryptStringToBytes(clearValue, aesAlg.Key, aesAlg.IV));
            }

            return result;
        }

        /// <summary>
        /// Relies on the Aes defaults of CBC mode with PKCS7 padding and on StreamWriter's default
        /// UTF-8 encoding, so decryption needs the same settings.
        /// </summary>
        static byte[] AesEncryptStringToBytes(string plainText, byte[] key, byte[] iv)
        {
            // An empty string is rejected with the same ArgumentNullException as null.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            if (key == null || key.Length == 0)
                throw new ArgumentNullException("key");
            if (iv == null || iv.Length == 0)
                throw new ArgumentNullException("iv");
            byte[] encrypted;

            // Create an Aes object
            // with the specified key and IV.
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = aesAlg.CreateEncryptor();

                // Create the streams used for encryption.
                using (MemoryStream outStream = new MemoryStream())
                {
                    // Disposing the writer flushes into the CryptoStream, and disposing the
                    // CryptoStream writes the final padded block. The ciphertext is complete only
                    // after both using blocks close.
                    using (CryptoStream csEncrypt = new CryptoStream(outStream, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                        }
                    }
                    // ToArray runs after the CryptoStream has closed outStream, which MemoryStream
                    // allows. Reading it inside the inner using would miss the last block.
                    encrypted = outStream.ToArray();
                }
            }

            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }

        /// <summary>
        /// Text at or under maxLength comes back whole. Longer text is cut to maxLength characters
        /// with "..." appended, so "abcdef" with 3 gives "abc...", six characters long. Null or
        /// empty input is returned unchanged, and a negative maxLength on non-empty text throws
        /// from Substring.
        /// </summary>
        public static string Truncate(this string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value)) return value;
            return value.Length <= maxLength ? value.Substring(0, Math.Min(value.Length, maxLength)) : value.Substring(0, Math.Min(value.Length, maxLength)) + "...";
        }








        /// <summary>
        /// Returns true only when c equals one of the single values or lies in one of the ranges
        /// tested below, which run in ascending order. The outer test rejects anything below 1470
        /// or above 68479 at once. For example, 1500 falls in 1488 to 1514 and gives true, 1480
        /// matches no branch and gives false, and 65 fails the outer test.
        /// </summary>
        private static bool IsCharRtl(char c)
        {

            bool rt = false;
            if ((c >= 1470 && c <= 68479)) // if we are in the RTL region, we check if it's in the appropriate range
            {
                if (c == 1470)
                {
                    rt = true;
                }
                else if (c == 1472)
                {
                    rt = true;
                }
                else if (c == 1475)
                {
                    rt = true;
                }
                else if (c == 1478)
                {
                    rt = true;
                }
                else if (1488 <= c && c <= 1514)
                {
                    rt = true;
                }
                else if (1520 <= c && c <= 1524)
                {
                    rt = true;
                }
                else if (c == 1544)
                {
                    rt = true;
                }
                else if (c == 1547)
                {
                    rt = true;
                }
                else if (c == 1549)
                {
                    rt = true;
                }
                else if (c == 1563)
                {
                    rt = true;
                }
                else if (1566 <= c && c <= 1610)
                {
                    rt = true;
                }
                else if (1645 <= c && c <= 1647)
                {
                    rt = true;
                }
                else if (1649 <= c && c <= 1749)
                {
                    rt = true;
                }
                else if (1765 <= c && c <= 1766)
                {
                    rt = true;
                }
                else if (1774 <= c && c <= 1775)
                {
                    rt = true;
                }
                else if (1786 <= c && c <= 1805)
                {
                    rt = true;
                }
                else if (c == 1808)
                {
                    rt = true;
                }
                else if (1810 <= c && c <= 1839)
                {
                    rt = true;
                }
                else if (1869 <= c && c <= 1957)
                {
                    rt = true;
                }
                else if (c == 1969)
                {
                    rt = true;
                }
                else if (1984 <= c && c <= 2026)
                {
                    rt = true;
                }
                else if (2036 <= c && c <= 2037)
                {
                    rt = true;
                }
                else if (c == 2042)
                {
                    rt = true;
                }
                else if (2048 <= c && c <= 2069)
                {
                    rt = true;
                }
                else if (c == 2074)
                {
                    rt = true;
                }
                else if (c == 2084)
                {
                    rt = true;
                }
                else if (c == 2088)
                {
                    rt = true;
                }
                else if (2096 <= c && c <= 2110)
                {
                    rt = true;
                }
                else if (2112 <= c && c <= 2136)
                {
                    rt = true;
                }
                else if (c == 2142)
                {
                    rt = true;
                }
                else if (c == 8207)
                {
                    rt = true;
                }
                else if (c >= 64285)
                {
                    if (c == 64285)
                    {
                        rt = true;
                    }
                    else if (64287 <= c && c <= 64296)
                    {
                        rt = true;
                    }
                    else if (64298 <= c && c <= 64310)
                    {
                        rt = true;
                    }
                    else if (64312 <= c && c <= 64316)
                    {
                        rt = true;
                    }
                    else if (c == 64318)
                    {
                        rt = true;
                    }
                    else if (64320 <= c && c <= 64321)
                    {
                        rt = true;
                    }
                    else if (64323 <= c && c <= 64324)
                    {
                        rt = true;
                    }
                    else if (64326 <= c && c <= 64449)
                    {
                        rt = true;
                    }
                    else if (64467 <= c && c <= 64829)
                    {
                        rt = true;
                    }
                    else if (64848 <= c && c <= 64911)
                    {
                        rt = true;
                    }
                    else if (64914 <= c && c <= 64967)
                    {
                        rt = true;
                    }
                    else if (65008 <= c && c <= 65020)
                    {
                        rt = true;
                    }
                    else if (65136 <= c && c <= 65140)
                    {
                        rt = true;
                    }
                    else if (65142 <= c && c <= 65276)
                    {
                        rt = true;
                    }
                    else if (67584 <= c && c <= 67589)
                    {
                        rt = true;
                    }
                    else if (c == 67592)
                    {
                        rt = true;
                    }
                    else if (67594 <= c && c <= 67637)
                    {
                        rt = true;
                    }
                    else if (67639 <= c && c <= 67640)
                    {
                        rt = true;
                    }
                    else if (c == 67644)
                    {
                        rt = true;
                    }
                    else if (67647 <= c && c <= 67669)
                    {
                        rt = true;
                    }
                    else if (67671 <= c && c <= 67679)
                    {
                        rt = true;
                    }
                    else if (67840 <= c && c <= 67867)
                    {
                        rt = true;
                    }
                    else if (67872 <= c && c <= 67897)
                    {
                        rt = true;
                    }
                    else if (c == 67903)
                    {
                        rt = true;
                    }
                    else if (c == 68096)
                    {
                        rt = true;
                    }
                    else if (68112 <= c && c <= 68115)
                    {
                        rt = true;
                    }
                    else if (68117 <= c && c <= 68119)
                    {
                        rt = true;
                    }
                    else if (68121 <= c && c <= 68147)
                    {
                        rt = true;
                    }
                    else if (68160 <= c && c <= 68167)
                    {
                        rt = true;
                    }
                    else if (68176 <= c && c <= 68184)
                    {
                        rt = true;
                    }
                    else if (68192 <= c && c <= 68223)
                    {
                        rt = true;
                    }
                    else if (68352 <= c && c <= 68405)
                    {
                        rt = true;
                    }
                    else if (68416 <= c && c <= 68437)
                    {
                        rt = true;
                    }
                    else if (68440 <= c && c <= 68466)
                    {
                        rt = true;
                    }
                    else if (68472 <= c && c <= 68479)
                    {
                        rt = true;
                    }

                }
            }
            return rt;
        }
    }
}
