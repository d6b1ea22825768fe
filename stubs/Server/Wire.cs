// Stands in for the back-end server's wire format: the request line the app's MessageBuilderService builds and the tagged replies its services read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using EldaVio.Shared.Enums;

namespace EldaVio.Server
{
    /// <summary>
    /// One comma-separated request line: marker, Base64 UniqueID, entry type in hex, 0, six
    /// location fields, app time, battery in hex, then (marker 8 and 9) the employee guid and
    /// (marker 9) the beacons, and last the payload.
    /// </summary>
    public class Request
    {
        public int Code;
        public string TypeName;
        public string UniqueId;
        public bool HasLocation;
        public double Latitude;
        public double Longitude;
        public long AppTime;
        public int Battery;
        public string EmployeeGuid;
        public string Beacons;
        public string Payload;

        public static Request Parse(string line)
        {
            var marker = int.Parse(line.Substring(0, line.IndexOf(',')), CultureInfo.InvariantCulture);
            var fixedFields = marker >= 9 ? 14 : marker == 8 ? 13 : 12;
            var f = line.Split(',', fixedFields + 1);
            var request = new Request
            {
                Code = int.Parse(f[2], NumberStyles.HexNumber, CultureInfo.InvariantCulture),
                UniqueId = Wire.Decode(f[1]),
                Latitude = double.Parse(f[5], CultureInfo.InvariantCulture),
                Longitude = double.Parse(f[6], CultureInfo.InvariantCulture),
                AppTime = long.Parse(f[10], CultureInfo.InvariantCulture),
                Battery = int.Parse(f[11], NumberStyles.HexNumber, CultureInfo.InvariantCulture),
                EmployeeGuid = marker >= 8 ? f[12] : "",
                Beacons = marker >= 9 ? f[13] : "",
            };
            request.HasLocation = request.Latitude != 0 || request.Longitude != 0;
            request.TypeName = Enum.GetName(typeof(EntryType), request.Code) ?? request.Code.ToString(CultureInfo.InvariantCulture);
            // Temporary file payloads travel as they are; every other payload is Base64.
            var raw = f[fixedFields];
            request.Payload = request.TypeName == "AddTemporaryFile" || request.TypeName == "AddTemporaryFileChunk" || request.TypeName == "AddTemporaryFileChunkWithOffset" ? raw : Wire.Decode(raw);
            return request;
        }
    }

    public static class Wire
    {
        public const string DateFormat = "ddMMyyyyHHmm";

        public static string Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? ""));
        }

        public static string Decode(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? ""));
        }

        /// <summary>
        /// The reply envelope: a hex message type and the payload Base64-encoded in Data.
        /// </summary>
        public static string Reply(string msgType, string data)
        {
            return $"<MsgType>{msgType}</MsgType><Data>{Encode(data)}</Data>";
        }

        /// <summary>
        /// The text between the first &lt;name&gt; and the &lt;/name&gt; after it, or "" when the tag
        /// is missing. Payloads are concatenated fragments rather than documents, so tags are found
        /// by text.
        /// </summary>
        public static string Tag(string text, string name)
        {
            var start = text?.IndexOf($"<{name}>", StringComparison.Ordinal) ?? -1;
            if (start < 0)
            {
                return "";
            }

            start += name.Length + 2;
            var end = text.IndexOf($"</{name}>", start, StringComparison.Ordinal);
            return end < 0 ? "" : text.Substring(start, end - start);
        }

        public static List<string> Tags(string text, string name)
        {
            var values = new List<string>();
            var rest = text ?? "";
            while (rest.Contains($"<{name}>"))
            {
                values.Add(Tag(rest, name));
                var end = rest.IndexOf($"</{name}>", StringComparison.Ordinal);
                if (end < 0)
                {
                    break;
                }
                rest = rest.Substring(end + name.Length + 3);
            }
            return values;
        }

        public static string Esc(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        public static string Element(string name, string value)
        {
            return $"<{name}>{Esc(value)}</{name}>";
        }

        public static string FormatDate(DateTime time)
        {
            return time.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        public static DateTime ParseDate(string text)
        {
            return DateTime.ParseExact(text, DateFormat, CultureInfo.InvariantCulture);
        }

        public static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
