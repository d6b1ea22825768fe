// Stands in for the provider directory and the phone signup service: server protocol, provider URLs and lookup, VerifyMobile, VerifyCode, GenerateConnectionCode.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace EldaVio.Server
{
    class SignupSession
    {
        public string EmployeeGuid;
        public string Code;
        public DateTime Expires;
        public bool Verified;
    }

    public partial class BackEnd
    {
        readonly Dictionary<string, SignupSession> _sessions = new Dictionary<string, SignupSession>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Answers a directory call by its name; arg reads its parameters. Null for an unknown name.
        /// </summary>
        public string Directory(string name, Func<string, string> arg)
        {
            lock (Lock)
            {
                Console.WriteLine($"{DateTime.Now:HH:mm:ss} {name}");
                var provider = Data["Provider"];
                switch (name)
                {
                    case "GetServerProtocol":
                        return Wire.Element("EldaVio", ServerProtocol.ToString());
                    case "GetURLsByProviderName":
                        var known = string.Equals(arg("ProviderName"), Str(provider, "Name"), StringComparison.OrdinalIgnoreCase);
                        return "<URLs>" + Wire.Element("URL", known ? Url : "") + Wire.Element("URL2", known ? Url : "") + "</URLs>";
                    case "GetProvider":
                        // An invitation code starts with the provider's four-character code.
                        var code = arg("InvitationNumber") ?? "";
                        return "<Providers>" + (code != "" && Str(provider, "Code").StartsWith(code, StringComparison.OrdinalIgnoreCase) ? ProviderXml(provider) : "") + "</Providers>";
                    case "VerifyMobile":
                        return "<VerifyMobileResult>" + VerifyMobile(Digits(arg("MobileNumber"))) + "</VerifyMobileResult>";
                    case "VerifyCode":
                        return "<VerifyCodeResult>" + VerifyCode(arg("SessionId") ?? "", arg("Code") ?? "", provider) + "</VerifyCodeResult>";
                    case "GenerateConnectionCode":
                        return "<GenerateConnectionCodeResult>" + GenerateConnectionCode(arg("SessionId") ?? "", arg("ProviderId") ?? "", provider) + "</GenerateConnectionCodeResult>";
                    case "SerialLookup":
                        return SerialLookup(arg("Form"));
                    case "OAuthToken":
                        return OAuthToken(arg);
                    case "OAuthCallback":
                        return OAuthCallback(arg("AccessToken"));
                    default:
                        return null;
                }
            }
        }

        string ProviderXml(JsonNode provider)
        {
            var sb = new StringBuilder("<Provider>");
            sb.Append(Wire.Element("Name", Str(provider, "Name"))).Append(Wire.Element("SendSMSNumber", Str(provider, "SendSMSNumber")));
            sb.Append(Wire.Element("URL", Url)).Append(Wire.Element("URL2", Url));
            sb.Append(Wire.Element("RegisterURL", Str(provider, "RegisterURL"))).Append(Wire.Element("DemoVersionDetails", Str(provider, "DemoVersionDetails")));
            sb.Append(Wire.Element("ContactUs", Str(provider, "ContactUs")));
            if (Str(provider, "LogoImage") != "")
            {
                sb.Append(Wire.Element("LogoImage_256_Light", Str(provider, "LogoImage")));
            }
            sb.Append(Wire.Element("IsRegistered", "1")).Append(Wire.Element("IsDemo", Str(provider, "IsDemo") == "true" ? "1" : "0"));
            return sb.Append("</Provider>").ToString();
        }

        static string Digits(string text)
        {
            return new string((text ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// A known employee phone starts a session and gets its code by SMS, which this server
        /// prints on its console.
        /// </summary>
        string VerifyMobile(string number)
        {
            var employee = Col("Employees").FirstOrDefault(e => number != "" && Digits(Str(e, "Phone")) == number);
            if (employee == null)
            {
                return Wire.Element("ResultCode", "MobileNumberNotFound");
            }

            var sessionId = Guid.NewGuid().ToString();
            var session = new SignupSession { EmployeeGuid = Str(employee, "Guid"), Code = RandomNumberGenerator.GetInt32(100000, 1000000).ToString(), Expires = DateTime.UtcNow.AddMinutes(10) };
            _sessions[sessionId] = session;
            Console.WriteLine($"SMS to +{number}: your verification code is {session.Code}");
            return Wire.Element("ResultCode", "OK") + Wire.Element("SessionId", sessionId);
        }

        string VerifyCode(string sessionId, string code, JsonNode provider)
        {
            if (!_sessions.TryGetValue(sessionId, out var session) || session.Expires < DateTime.UtcNow)
            {
                return Wire.Element("ResultCode", "CodeExpired");
            }
            if (session.Code != code.Trim())
            {
                return Wire.Element("ResultCode", "CodeIsInvalid");
            }

            session.Verified = true;
            // Besides this server's provider, the directory names the other providers it knows the
            // phone at (DirectoryProviders of the data file, each with its Phones).
            var phone = Digits(Str(Employee(session.EmployeeGuid), "Phone"));
            var others = Col("DirectoryProviders").Where(p => p?["Phones"] is JsonArray phones && phones.Any(n => Digits(n?.ToString()) == phone));
            return Wire.Element("ResultCode", "OK") + "<ProviderNames>" + string.Concat(new[] { provider }.Concat(others).Select(p => "<ProviderName>" + Wire.Element("Id", Str(p, "Id"))
                + Wire.Element("Name", Str(p, "Name")) + Wire.Element("SupportsConnectionCodeGeneration", "true") + "</ProviderName>")) + "</ProviderNames>";
        }

        /// <summary>
        /// A verified session gets a new connection code for its employee: the provider's code
        /// and six digits, good for VerifyInvitationNumber.
        /// </summary>
        string GenerateConnectionCode(string sessionId, string providerId, JsonNode provider)
        {
            if (!_sessions.TryGetValue(sessionId, out var session) || !session.Verified || session.Expires < DateTime.UtcNow)
            {
                return Wire.Element("ResultCode", "CodeExpired");
            }
            if (providerId != Str(provider, "Id"))
            {
                return Wire.Element("ResultCode", "ProviderNotFound");
            }

            var code = Str(provider, "Code") + RandomNumberGenerator.GetInt32(100000, 1000000);
            _connectionCodes[code] = session.EmployeeGuid;
            return Wire.Element("ResultCode", "OK") + Wire.Element("ConnectionCode", code);
        }
    }
}
