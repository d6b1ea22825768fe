// Stands in for the back-end server's RequestConfig answer: the settings the app's ConfigService reads, and the employee login.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace EldaVio.Server
{
    public partial class BackEnd
    {
        const string InvalidLoginCredentials = "33";
        const string RequestConfigResponse = "6A";
        const string AuthenticationRequired = "EF";
        // Permissions2.RequireLoginToClient
        const long RequireLoginToClient = 0x20000000;

        /// <summary>
        /// RequestConfig. With User and Password (AES, Base64) the named employee logs in on the
        /// device; a device whose settings require a login gets InvalidLoginCredentials until one
        /// succeeds.
        /// </summary>
        string Config(Device device, string payload)
        {
            var user = Wire.Tag(payload, "User");
            if (user != "")
            {
                var employee = Find("Employees", "Number", user);
                if (employee == null || DecryptPassword(Wire.Tag(payload, "Password")) != Str(employee, "Password"))
                {
                    return Wire.Reply(InvalidLoginCredentials, "");
                }
                device.EmployeeGuid = Str(employee, "Guid");
                device.LoggedIn = true;
            }

            // An employee who signs in with an external OAuth provider is asked to first, until the
            // provider's callback has signed the device in.
            if (!device.LoggedIn && Employee(device.EmployeeGuid)?["ExternalOAuthAuthenticationSettings"] != null)
            {
                return Wire.Reply(AuthenticationRequired, "");
            }

            var settings = Settings(device);
            if (!device.LoggedIn && (long.Parse(settings["Permissions2"], NumberStyles.HexNumber) & RequireLoginToClient) != 0)
            {
                return Wire.Reply(InvalidLoginCredentials, "");
            }

            return Wire.Reply(RequestConfigResponse, "<Config>" + string.Concat(settings.Select(s => $"<{s.Key}>{s.Value}</{s.Key}>")) + "</Config>");
        }

        /// <summary>
        /// Every element ConfigService reads, with neutral values, overridden by the data file's
        /// Company.Config and then the employee's Config. Values are XML content as written (the
        /// customization lists are XML). MaxDiscount, Flags and Permissions2 stay adjacent: the
        /// app reads the catalog permissions between them.
        /// </summary>
        OrderedDictionary<string, string> Settings(Device device)
        {
            var employee = Employee(device.EmployeeGuid);
            var company = Data["Company"];
            var settings = new OrderedDictionary<string, string>
            {
                ["DevIP"] = device.Id,
                ["GMTOffset"] = ((long)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes).ToString(),
                ["UtcNow"] = Wire.Now().ToString(),
                ["BusyStatus"] = "Free",
                ["CMID"] = Wire.Esc(device.Cmid),
                ["CompanyName"] = Wire.Esc(Str(company, "Name")),
                ["CompanySystemModulesString"] = "",
                ["MdGuid"] = device.Id,
                ["CatalogRefreshInterval"] = "1440",
                ["EmployeeNumber"] = Wire.Esc(Str(employee, "Number")),
                ["EmployeeName"] = Wire.Esc(Str(employee, "Name")),
                ["EmployeeGuid"] = Str(employee, "Guid"),
                ["GroupGuid"] = Str(employee, "GroupGuid"),
                ["MaxMinutesAgePictureFromGallery"] = "",
                ["NumberOfTasksToDisplay"] = "",
                ["UserType"] = (int.TryParse(Str(employee, "UserType"), out var userType) ? userType : 0).ToString("X"),
                ["Permissions"] = "0",
                ["Permissions3"] = "0",
                ["Permissions4"] = "0",
                ["Permissions5"] = "0",
                ["AutoOpenTaskEntry"] = "",
                ["TasksOrderBy"] = "",
                ["ServerUpdatingFrequency"] = "0",
                ["GPSDelay"] = "78",
                ["CapturedImageHeight"] = "480",
                ["CapturedImageWidth"] = "640",
                ["SignatureImageHeight"] = "120",
                ["SignatureImageWidth"] = "160",
                ["SystemModules"] = "0",
                ["HomePois"] = "",
                ["ProhibitClockInClockOutWithinRadiusFromHomePoi"] = "0",
                ["ProhibitClockInClockOutRadius"] = "0",
                ["ProhibitClockInClockOutRadiusPoiTypeMask"] = "",
                ["RequireCustomerSelectionRadius"] = "0",
                ["MaxDiscount"] = "100",
                ["Flags"] = "0",
                ["Permissions2"] = "0",
                ["MobileAppRequiresOTExtension"] = "0",
                ["EmergencyCallCenter"] = "",
                ["ClientAutoSelectTasksAfterPartialSyncWhileSendingForMultipleTasksEntryTypesCustomization"] = "",
                ["LoggingServerUrl"] = "",
                ["LoggingServerApiKey"] = "",
                ["DebugLogLevel"] = "0",
                ["JavaApplicationMapsBaseUrl"] = "",
                ["TaskInfoDisplayCustomization"] = "",
                ["LabelCustomizations"] = "",
                ["RequireSendingFormSettings"] = "",
                ["DistributionNoTaskSettings"] = "",
                ["DisplayFormIfTaskNotFound"] = "",
                ["RequireCustomerSelectionParentPoisSettings"] = "",
                ["CatalogItemListDisplayCustomization"] = "",
                ["TaskEntryDisplayCustomization"] = "",
                ["FormEntryDisplayCustomization"] = "",
                ["AttendanceEntryDisplayCustomization"] = "",
                ["BidEntryDisplayCustomization"] = "",
                ["TaskListDisplayCustomization"] = "",
                ["BidListDisplayCustomization"] = "",
                ["BidInfoDisplayCustomization"] = "",
                ["PoiInfoDisplayCustomization"] = "",
                ["AttendanceReportCustomization"] = "<Url></Url><UserName></UserName><Password></Password>",
                ["NavigationCustomization"] = "<NavigationOption></NavigationOption>",
                ["MaxSequentialCounterValuesAllowedToCache"] = "0",
                ["TasksGroupBy"] = "",
                ["StringCustomization"] = "",
            };

            foreach (var overrides in new[] { company?["Config"], employee?["Config"] }.OfType<JsonObject>())
            {
                foreach (var setting in overrides)
                {
                    // An address on this server (the time sheet service) is written {ServerUrl}<path>.
                    settings[setting.Key] = (setting.Value?.ToString() ?? "").Replace("{ServerUrl}", Url);
                }
            }
            return settings;
        }

        /// <summary>
        /// The app encrypts the typed password with AES-CBC under the key and IV it shares with
        /// its server; the data file's Company holds them (LoginKey, LoginIV).
        /// </summary>
        string DecryptPassword(string base64)
        {
            try
            {
                using (var aes = Aes.Create())
                {
                    aes.Key = Encoding.UTF8.GetBytes(Str(Data["Company"], "LoginKey"));
                    return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(base64), Encoding.UTF8.GetBytes(Str(Data["Company"], "LoginIV"))));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
