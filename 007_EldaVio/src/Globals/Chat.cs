/*
 * Static settings holders for chat, video chat and phone dialing. The chat subclass's
 * NuanceChatData builds a key/value dictionary on first read from its own settings, the employee
 * and company config, and the engagement parameters, then returns that same cached instance on
 * every later read.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Xamarin.Forms;
using EldaVio.Shared.Globals;

namespace EldaVio.Globals
{
    /// <summary>
    /// Members are static, so NuanceChatSettings.Enabled and NuanceChatSettings.Type refer to these
    /// same two values rather than separate copies.
    /// </summary>
    internal class ChatSettings
    {
        public static bool Enabled { get; set; } = true;

        public static string Type { get; set; }
    }

    internal class NuanceChatSettings : ChatSettings
    {
        public static string TagServer { get; set; }

        public static string DataCenter { get; set; }

        public static string ClientSecret { get; set; }

        public static string ClientId { get; set; }

        public static List<Tuple<string, string, string>> EngagementParameters { get; set; }

        public static List<Tuple<string, string, string>> TaskContextItems { get; set; }

        public static string OverrideAPIDomain { get; set; }

        public static string OverrideAuthDomain { get; set; }

        public static string OverrideTagDomain { get; set; }

        public static string OverrideFileUploadDomain { get; set; }

        /// <summary>
        /// Cache behind NuanceChatData; once built it is never rebuilt, so settings changed after
        /// the first read are not reflected in it.
        /// </summary>
        static Dictionary<string, string> chatData;
        public static Dictionary<string, string> NuanceChatData
        {
            get
            {
                if (chatData == null)
                {
                    chatData = new Dictionary<string, string>();
                    chatData.Add("dataCenter", DataCenter);
                    chatData.Add("clientId", ClientId);
                    chatData.Add("clientSecret", ClientSecret);
                    chatData.Add("tagServerName", TagServer);
                    chatData.Add("overrideAPIDomain", OverrideAPIDomain);
                    chatData.Add("overrideAuthDomain", OverrideAuthDomain);
                    chatData.Add("overrideTagDomain", OverrideTagDomain);
                    chatData.Add("overrideFileUploadDomain", OverrideFileUploadDomain);
                    chatData.Add("employeeNumber", Shared.Globals.Config.EmployeeNumber);
                    // Falls back to the provider name when EmployeeName is null or empty.
                    chatData.Add("customerName", string.IsNullOrEmpty(Shared.Globals.Config.EmployeeName)
                            ? Shared.Globals.Config.Provider.Name
                            : Shared.Globals.Config.EmployeeName);
                    chatData.Add("companyName", Shared.Globals.Config.CompanyName);
                    // Must run after chatData has been created, because it adds to that dictionary
                    // directly.
                    AddEngagementParameters();
                }
                return chatData;
            }
        }

        /// <summary>
        /// Adds the "engagementParameters" key only when EngagementParameters is not null; an empty
        /// list still adds the key, with an empty string as its value.
        /// </summary>
        private static void AddEngagementParameters()
        {
            if (EngagementParameters != null)
            {
                StringBuilder sb = new StringBuilder();
                foreach (Tuple<string, string, string> engagementParameter in EngagementParameters)
                {
                    // Only Item1 and Item2 are written; Item3 is not included. For example
                    // ("a","1","x") and ("b","2","y") build "a,1;b,2;".
                    sb.Append(engagementParameter.Item1)
                        .Append(',')
                        .Append(engagementParameter.Item2)
                        .Append(';');
                }
                // Drops the trailing ';', so that example ends as "a,1;b,2".
                if (sb.Length > 0)
                    sb.Remove(sb.Length - 1, 1);
                chatData.Add("engagementParameters", sb.ToString());
            }
        }
    }

    internal class EnablXVideoChatSettings
    {
        /// <summary>
        /// This class does not inherit ChatSettings, so this Type is separate from
        /// ChatSettings.Type.
        /// </summary>
        public static string Type { get; set; }
        public static string AuthorizationKey { get; set; }
    }

    internal class PhoneCallSettings
    {
        public static string DialPrefix { get; set; }
    }
}
