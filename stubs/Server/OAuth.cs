// Stands in for the external OAuth provider of an employee who signs in elsewhere (its token endpoint), and for the back end's side of that sign-in: RequestOAuthCallbackSettings and the callback that takes the token.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;

namespace EldaVio.Server
{
    public partial class BackEnd
    {
        // Access tokens issued, with their employee; devices that asked for the callback settings.
        readonly Dictionary<string, string> _accessTokens = new Dictionary<string, string>();
        readonly HashSet<Device> _signingIn = new HashSet<Device>();

        /// <summary>
        /// RequestOAuthCallbackSettings: the employee's ExternalOAuthAuthenticationSettings, an
        /// address on this server written {ServerUrl}&lt;path&gt;.
        /// </summary>
        string OAuthCallbackSettings(Device device)
        {
            _signingIn.Add(device);
            var sb = new StringBuilder("<ExternalOAuthAuthenticationSettings>");
            foreach (var setting in Employee(device.EmployeeGuid)?["ExternalOAuthAuthenticationSettings"]?.AsObject() ?? new JsonObject())
            {
                sb.Append(Wire.Element(setting.Key, (setting.Value?.ToString() ?? "").Replace("{ServerUrl}", Url)));
            }
            return sb.Append("</ExternalOAuthAuthenticationSettings>").ToString();
        }

        /// <summary>
        /// The provider's token endpoint (password grant): an employee's own number and password,
        /// sent by the client his settings name, get an access token; else the OAuth error.
        /// </summary>
        string OAuthToken(Func<string, string> arg)
        {
            var employee = Find("Employees", "Number", arg("username") ?? "");
            var settings = employee?["ExternalOAuthAuthenticationSettings"];
            if (settings == null || arg("password") != Str(employee, "Password")
                || arg("client_id") != Str(settings, "ClientID") || (arg("client_secret") ?? "") != Str(settings, "ClientSecret"))
            {
                return new JsonObject { ["error"] = "invalid_grant" }.ToJsonString();
            }
            var token = Guid.NewGuid().ToString("N");
            _accessTokens[token] = Str(employee, "Guid");
            Console.WriteLine($"Access token issued to {Str(employee, "Name")}");
            return new JsonObject { ["access_token"] = token, ["token_type"] = "bearer" }.ToJsonString();
        }

        /// <summary>
        /// CallbackUrl?AccessToken=: a token this provider issued signs in the devices of its
        /// employee that asked for the settings; their config requests are then answered.
        /// </summary>
        string OAuthCallback(string token)
        {
            if (token == null || !_accessTokens.TryGetValue(token, out var employeeGuid))
            {
                return new JsonObject { ["error"] = "invalid_token" }.ToJsonString();
            }
            foreach (var device in _signingIn.Where(d => d.EmployeeGuid == employeeGuid).ToList())
            {
                device.LoggedIn = true;
                _signingIn.Remove(device);
            }
            return "";
        }
    }
}
