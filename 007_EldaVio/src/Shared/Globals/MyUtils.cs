using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using Newtonsoft.Json;
using SkiaSharp;
using Xamarin.Forms;

namespace EldaVio.Shared.Globals
{
    /// <summary>
    /// App-wide helpers: the server's XML tags and payload encoding, times in milliseconds since
    /// the epoch, number and text checks, navigation and pictures.
    /// </summary>
    public static partial class MyUtils
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        #region XML

        /// <summary>
        /// Text between the first &lt;tag&gt; and the first &lt;/tag&gt; after it, as it stands
        /// (entities are not decoded, nested elements come back as raw XML). A missing tag, or a
        /// null text, gives null.
        /// </summary>
        public static string GetXMLTagValue(this string xml, string tag)
        {
            if (xml == null)
            {
                return null;
            }

            string openTag = "<" + tag + ">";
            int start = xml.IndexOf(openTag, StringComparison.Ordinal);
            if (start == -1)
            {
                return null;
            }

            start += openTag.Length;
            int end = xml.IndexOf("</" + tag + ">", start, StringComparison.Ordinal);
            if (end == -1)
            {
                return null;
            }

            return xml.Substring(start, end - start);
        }

        /// <summary>
        /// Writes the element even when the value is null (as an empty element), and drops the
        /// characters XML cannot hold, which would otherwise make the writer throw.
        /// </summary>
        public static void XmlWriterWriteElementStringSafe(XmlWriter xmlWriter, string localName, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                xmlWriter.WriteElementString(localName, string.Empty);
                return;
            }

            var safeValue = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (XmlConvert.IsXmlChar(c) || char.IsSurrogate(c))
                {
                    safeValue.Append(c);
                }
            }
            xmlWriter.WriteElementString(localName, safeValue.ToString());
        }

        #endregion

        #region Encoding

        /// <summary>
        /// UTF-8 bytes of the text in Base64, as the server expects the request payload and the
        /// unique id.
        /// </summary>
        public static string Base64Encode(this string plainText)
        {
            if (plainText == null)
            {
                return null;
            }

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
        }

        /// <summary>
        /// Bytes of a Base64 text (files and images sent by the server); null stays null.
        /// </summary>
        public static byte[] Base64Decode(string base64EncodedData)
        {
            if (base64EncodedData == null)
            {
                return null;
            }

            return Convert.FromBase64String(base64EncodedData);
        }

        /// <summary>
        /// Decodes the Data tag of a server reply: Base64 of UTF-8 text. A null or malformed
        /// payload gives null.
        /// </summary>
        public static string DecodeData(this string data)
        {
            if (data == null)
            {
                return null;
            }

            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(data));
            }
            catch (FormatException ex)
            {
                Logger.GetLogger().Error(ex, "DecodeData - the data is not Base64");
                return null;
            }
        }

        #endregion

        #region Dates

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC as a DateTime, in local time unless isLocalTime is
        /// false.
        /// </summary>
        public static DateTime FromUnixTime(this long unixTimeMillis, bool isLocalTime = true)
        {
            var dateTime = Epoch.AddMilliseconds(unixTimeMillis);
            return isLocalTime ? dateTime.ToLocalTime() : dateTime;
        }

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC. A time of unspecified kind counts as local time.
        /// </summary>
        public static long ToUnixTime(this DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - Epoch).TotalMilliseconds;
        }

        public static long CurrentUTCTimeInMillisFromEpoch => DateTime.UtcNow.ToUnixTime();

        /// <summary>
        /// The device clock, or the server's clock: the server's UTC time of the last config or
        /// time check (Config.ServerTimeUTC) plus the uptime passed since then
        /// (Config.DeviceUpTimeBase). clockShift always moves onto the server's clock;
        /// fixInaccurateClock does so only when the device clock is more than a minute off. With
        /// no server time known the device clock is used.
        /// </summary>
        public static DateTime GetCurrentDateTime(bool clockShift = false, bool fixInaccurateClock = true)
        {
            var now = DateTime.Now;
            if ((!clockShift && !fixInaccurateClock) || Config.ServerTimeUTC <= 0)
            {
                return now;
            }

            long upTimeSinceServerTime = Android.OS.SystemClock.ElapsedRealtime() - Config.DeviceUpTimeBase.ToUnixTime();
            var serverNow = (Config.ServerTimeUTC + upTimeSinceServerTime).FromUnixTime();
            if (clockShift || Math.Abs((serverNow - now).TotalMinutes) > 1)
            {
                return serverNow;
            }

            return now;
        }

        public static long GetCurrentDateTimeLong(bool clockShift = false, bool fixInaccurateClock = true)
        {
            return GetCurrentDateTime(clockShift, fixInaccurateClock).ToUnixTime();
        }

        #endregion

        #region Numbers and text

        public static double TryParseStringToDouble(this string str, double defaultValue = 0)
        {
            return double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result) ? result : defaultValue;
        }

        public static double? TryParseStringToDoubleNullable(string str)
        {
            return double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result) ? result : (double?)null;
        }

        /// <summary>
        /// Number for the server: invariant culture, no grouping.
        /// </summary>
        public static string DoubleToString(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Amount for display with two decimals in the current culture; null gives 0.00.
        /// </summary>
        public static string DoubleToStringFormat(double? value)
        {
            return (value ?? 0).ToString("N2", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A calculated number (written with a dot) in the decimal separator of the current
        /// culture.
        /// </summary>
        public static string FixDecimalSeparator(string value)
        {
            return value?.Replace(".", CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator);
        }

        public static bool IsNumber(string str)
        {
            return double.TryParse(str, NumberStyles.Any, CultureInfo.CurrentCulture, out _);
        }

        public static bool RegexIsMatch(string input, string pattern)
        {
            return Regex.IsMatch(input ?? string.Empty, pattern);
        }

        public static bool IsValidEmail(string email)
        {
            return !string.IsNullOrWhiteSpace(email) && Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// Israeli identity number: up to 9 digits, padded with leading zeros, whose weighted
        /// digit sum (weights 1,2,1,2... with two-digit products summed) divides by 10.
        /// </summary>
        public static bool IsValidIsraeliID(string id)
        {
            id = id?.Trim();
            if (string.IsNullOrEmpty(id) || id.Length > 9 || !id.All(char.IsDigit))
            {
                return false;
            }

            id = id.PadLeft(9, '0');
            int sum = 0;
            for (int i = 0; i < 9; i++)
            {
                int step = (id[i] - '0') * (i % 2 + 1);
                sum += step > 9 ? step - 9 : step;
            }
            return sum % 10 == 0;
        }

        /// <summary>
        /// Input mask of a barcode field: '#' a digit, '@' a letter, '*' any one character, other
        /// characters stand for themselves. An empty mask accepts everything.
        /// </summary>
        public static bool IsStringMatchMask(string value, string mask)
        {
            if (string.IsNullOrEmpty(mask))
            {
                return true;
            }
            if (value == null || value.Length != mask.Length)
            {
                return false;
            }

            for (int i = 0; i < mask.Length; i++)
            {
                switch (mask[i])
                {
                    case '#':
                        if (!char.IsDigit(value[i]))
                        {
                            return false;
                        }
                        break;
                    case '@':
                        if (!char.IsLetter(value[i]))
                        {
                            return false;
                        }
                        break;
                    case '*':
                        break;
                    default:
                        if (value[i] != mask[i])
                        {
                            return false;
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces every [key] in the expression with its value (keys are form field ids).
        /// </summary>
        public static string ReplaceStrings(string expression, Dictionary<string, string> values)
        {
            if (expression == null || values == null)
            {
                return expression;
            }

            foreach (var pair in values)
            {
                expression = expression.Replace("[" + pair.Key + "]", pair.Value ?? string.Empty);
            }
            return expression;
        }

        public static bool IsContainHebrewLetter(string str)
        {
            return !string.IsNullOrEmpty(str) && str.Any(c => c >= '\u05D0' && c <= '\u05EA');
        }

        public static bool IsCurrentCultureHebrew()
        {
            var language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            return language == "he" || language == "iw";
        }

        /// <summary>
        /// Great-circle distance in kilometres between two coordinates given in degrees.
        /// </summary>
        public static double CalcHaversineDistance(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            const double earthRadiusKm = 6371;
            double dLat = ToRadians(latitude2 - latitude1);
            double dLon = ToRadians(longitude2 - longitude1);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(ToRadians(latitude1)) * Math.Cos(ToRadians(latitude2)) *
                       Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return earthRadiusKm * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        /// <summary>
        /// Maps a group-by name from the server ("TaskType", "CustomerName", "WorkOrder" or
        /// "DataN") to the name the task list groups by: the fixed names to their texts and DataN
        /// to its label. Anything else, an already mapped name included, comes back unchanged.
        /// </summary>
        public static string GetDataToGroupByLabels(this string groupBy)
        {
            switch (groupBy)
            {
                case "TaskType":
                    return GroupTaskByString.TaskType;
                case "CustomerName":
                    return GroupTaskByString.CustomerName;
                case "WorkOrder":
                    return GroupTaskByString.WorkOrder;
            }

            var match = groupBy == null ? null : Regex.Match(groupBy, @"^Data(\d+)$");
            if (match != null && match.Success && Config.TaskUserDataArrayForGroupBy != null)
            {
                int index = int.Parse(match.Groups[1].Value) - 1;
                if (index >= 0 && index < Config.TaskUserDataArrayForGroupBy.Count)
                {
                    return Config.TaskUserDataArrayForGroupBy[index];
                }
            }
            return groupBy;
        }

        public static bool IsTaskEntry(EntryType entryType)
        {
            switch (entryType)
            {
                case EntryType.StartTask:
                case EntryType.SuspendTask:
                case EntryType.ConfirmTask:
                case EntryType.CloseTask:
                case EntryType.SuspendAndCloseTask:
                case EntryType.TaskNotDone:
                case EntryType.DeclineTask:
                case EntryType.ArrivedToTask:
                case EntryType.TaskFormFill:
                case EntryType.EnRouteToTask:
                case EntryType.TaskLoading:
                case EntryType.TaskUnloading:
                case EntryType.RescheduleTaskRequest:
                case EntryType.ReadyForReview:
                case EntryType.ReassignTask:
                case EntryType.Custom1:
                case EntryType.Custom2:
                case EntryType.Custom3:
                case EntryType.Custom4:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Colour of the task status an entry leads to, for the distribution menu tiles.
        /// </summary>
        public static Color ConvertEntryTypeToStatusColor(EntryType entryType)
        {
            switch (entryType)
            {
                case EntryType.TaskNotDone:
                    return StyleKit.TaskStatusColors.NotDone;
                case EntryType.ConfirmTask:
                    return StyleKit.TaskStatusColors.Acknowledged;
                case EntryType.EnRouteToTask:
                    return StyleKit.TaskStatusColors.EnRoute;
                case EntryType.SuspendTask:
                    return StyleKit.TaskStatusColors.Suspended;
                case EntryType.CloseTask:
                    return StyleKit.TaskStatusColors.Closed;
                case EntryType.StartTask:
                    return StyleKit.TaskStatusColors.InProgress;
                case EntryType.DeclineTask:
                    return StyleKit.TaskStatusColors.Decline;
                default:
                    return StyleKit.TaskStatusColors.Custom;
            }
        }

        #endregion

        #region Customizations

        public enum BoolCustomizations
        {
            SavingTaskItemShouldBlockOtherTablets
        }

        /// <summary>
        /// Value of a string customization from the config's StringCustomization JSON object;
        /// null when the config has none or lacks the key.
        /// </summary>
        public static string GetStringCustomization(string key)
        {
            if (Config.StringCustomizations == null && !string.IsNullOrEmpty(Config.StringCustomizationsJsonStr))
            {
                try
                {
                    Config.StringCustomizations = JsonConvert.DeserializeObject<Dictionary<string, string>>(Config.StringCustomizationsJsonStr);
                }
                catch (JsonException ex)
                {
                    Logger.GetLogger().Error(ex, "GetStringCustomization - StringCustomization is not a JSON object");
                    Config.StringCustomizations = new Dictionary<string, string>();
                }
            }

            return Config.StringCustomizations != null && Config.StringCustomizations.TryGetValue(key, out var value) ? value : null;
        }

        /// <summary>
        /// "true" (any case) or "1" turns a customization on; anything else, or no value, is off.
        /// </summary>
        public static bool GetBoolCustomization(BoolCustomizations customization)
        {
            var value = GetStringCustomization(customization.ToString());
            return value != null && (value.Equals("true", StringComparison.OrdinalIgnoreCase) || value == "1");
        }

        #endregion

        #region Navigation and views

        /// <summary>
        /// Pops the top modal page; with none open nothing happens.
        /// </summary>
        public static async Task NavigationPopModalAsync(INavigation navigation)
        {
            await Device.InvokeOnMainThreadAsync(async () =>
            {
                if (navigation.ModalStack.Count > 0)
                {
                    await navigation.PopModalAsync();
                }
            });
        }

        /// <summary>
        /// Pops the top page of the navigation stack; the root page stays.
        /// </summary>
        public static async Task NavigationPopAsync(INavigation navigation)
        {
            await Device.InvokeOnMainThreadAsync(async () =>
            {
                if (navigation.NavigationStack.Count > 1)
                {
                    await navigation.PopAsync();
                }
            });
        }

        public static Task<T> BeginInvokeOnMainThreadAsync<T>(Func<T> function)
        {
            return Device.InvokeOnMainThreadAsync(function);
        }

        /// <summary>
        /// Tap feedback: the view is dimmed for a tenth of a second.
        /// </summary>
        public static async Task ViewsClickEffect(View view)
        {
            if (view == null)
            {
                return;
            }

            var opacity = view.Opacity;
            view.Opacity = opacity / 2;
            await System.Threading.Tasks.Task.Delay(100);
            view.Opacity = opacity;
        }

        public static T OnPlatform<T>(T iOS, T android, T other)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOS;
                case Device.Android:
                    return android;
                default:
                    return other;
            }
        }

        public static bool IsIos()
        {
            return Device.RuntimePlatform == Device.iOS;
        }

        #endregion

        #region Images and network

        /// <summary>
        /// Scales a picture down to fit the given box, keeping its proportions, as a JPEG. A
        /// picture that already fits, or bytes that are not a picture, come back unchanged.
        /// </summary>
        public static byte[] ResizeBitmap(byte[] imageData, float maxWidth, float maxHeight)
        {
            if (imageData == null)
            {
                return null;
            }

            using (var bitmap = SKBitmap.Decode(imageData))
            {
                if (bitmap == null || (bitmap.Width <= maxWidth && bitmap.Height <= maxHeight))
                {
                    return imageData;
                }

                float ratio = Math.Min(maxWidth / bitmap.Width, maxHeight / bitmap.Height);
                var size = new SKImageInfo(Math.Max(1, (int)(bitmap.Width * ratio)), Math.Max(1, (int)(bitmap.Height * ratio)));
                using (var resized = bitmap.Resize(size, new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.Linear)))
                using (var image = SKImage.FromBitmap(resized))
                using (var data = image.Encode(SKEncodedImageFormat.Jpeg, 90))
                {
                    return data.ToArray();
                }
            }
        }

        public static HttpClient GetNewHttpClient()
        {
            return new HttpClient { Timeout = TimeSpan.FromMinutes(2) };
        }

        public static byte[] StreamToBytes(this Stream stream)
        {
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }

        #endregion

        #region Logging

        public static void Log(Exception ex)
        {
            Logger.GetLogger().Error(ex, "{Message}", ex?.Message);
        }

        public static void TrackEvent(string category, string action, string label)
        {
            Logger.GetLogger().Information("Event {Category} {Action} {Label}", category, action, label);
        }

        public static void AddEventToEventLog(string eventText)
        {
            Logger.GetLogger().Information("Event log: {Event}", eventText);
        }

        #endregion
    }
}
