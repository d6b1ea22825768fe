/*
 * Fetches the device configuration from the server, parses it into the static Config class and
 * writes parts of it to the key-value repository. GetConfigAsync sends a RequestConfig message,
 * with the password encrypted when credentials are given. On a null response it re-parses the text
 * already held in Config.ConfigData and enforces the offline and login permissions. On a
 * RequestConfigResponse message it runs ParseConfig on the decoded Data tag, sends the Firebase
 * token to the server if it differs, then calls SaveConfigToDB. HashPassword makes the salted hash
 * used by both the offline login check and the saved login. RegisterWithInvitationNumber stands
 * apart and only sets Config.UniqueID from the server's reply.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Dto;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Models;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Services.Network;
using EldaVio.Shared.Specifications;
using MoreLinq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Xamarin.Forms;
using static EldaVio.Shared.Globals.StringExtensions;
using Firebase.Iid;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;

namespace EldaVio.Shared.Services
{
    /// <summary>
    /// Keeps no configuration in its own fields: every parsed value goes into the static Config
    /// class. All callers therefore see the latest parse, and a second GetConfigAsync call
    /// overwrites what the first one set.
    /// </summary>
    public class ConfigService : IConfigService
    {
        /// <summary>
        /// Message-type codes compared against the MsgType tag after that tag is parsed as
        /// hexadecimal. For example, tag text "33" parses to 51 and selects
        /// InvalidLoginCredentials, and "6A" parses to 106 and selects RequestConfigResponse.
        /// </summary>
        private const int InvalidLoginCredentials = 51;
        /// <summary>
        /// Handled as a soft outcome: GetConfigAsync only clears Config.Authenticated for this type
        /// and raises no exception.
        /// </summary>
        private const int AuthenticationRequired = 239;
        /// <summary>
        /// The only message type whose Data payload is parsed and saved. Any other type apart from
        /// the two above is only logged.
        /// </summary>
        private const int RequestConfigResponse = 106;

        /// <summary>
        /// Carries every server request made here (VerifyInvitationNumber, RequestConfig,
        /// SetMyCMID). It is also handed to MyUtils.CheckAndRenewSequentialsCache during parsing.
        /// </summary>
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;
        /// <summary>
        /// Persistent key-value store for the saved config envelope, the last login identity, the
        /// grouping levels and the task filter parameter. It is also passed to the
        /// sequential-counter cache check.
        /// </summary>
        private readonly IKeyValuePairsRepository _keyValuePairsRepository;

        /// <summary>
        /// Exchanges an invitation number for the device identifier. The server's reply is an
        /// envelope: its Data tag is decoded, and the DevIP tag inside the decoded text becomes
        /// Config.UniqueID. Only memory is updated here. SaveConfigToDB writes UniqueID to storage
        /// on a later successful config fetch, and only when it is neither empty nor the empty-Guid
        /// string.
        /// </summary>
        public async Task RegisterWithInvitationNumber(string invitationNumber)
        {
            // The invitation number is sent as the raw message data. The returned string is the
            // server's whole reply, not yet decoded.
            var response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.VerifyInvitationNumber, data: invitationNumber);

            // A null or empty reply, or exactly the fixed marker string that GetConfigAsync also
            // checks, means the number was not accepted. Both cases end in
            // UniqueIDNotRecognizedException, so callers handle one failure type.
            if(string.IsNullOrEmpty(response) || response.Equals("????????"))
            {
                Logger.GetLogger().Error("Unable to register with invitation number {InvitationNumber} with reponse {Response}", invitationNumber, response);
                throw new UniqueIDNotRecognizedException();
            }

            // The lookup has two levels: the outer Data tag is decoded first, and DevIP is read
            // from the decoded text, not from the raw reply.
            Config.UniqueID = response.GetXMLTagValue("Data").DecodeData().GetXMLTagValue("DevIP");
        }

        /// <summary>
        /// Both dependencies are resolved from the static IOCContainer here instead of being passed
        /// in. The container must therefore be built with both registrations before a ConfigService
        /// is created; otherwise Resolve fails at construction.
        /// </summary>
        public ConfigService()
        {
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
            _keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
        }

        /// <summary>
        /// Requests the configuration and leaves Config filled either from the server or from the
        /// config text already held. Passing credentials marks a user-typed login; null marks an
        /// automatic attempt, and SaveConfigToDB treats the two differently. Failures surface as
        /// exceptions: AllowWorkingInOfflineModeException or LoginNeededException on the offline
        /// path, and UniqueIDNotRecognizedException or LoginNeededException for server answers.
        /// </summary>
        public async Task GetConfigAsync(Tuple<string, string> employeeNumberAndPassword = null)
        {
            // Defaults to an empty payload, so without credentials the request goes out with no
            // User and Password tags at all.
            var data = "";
            if (employeeNumberAndPassword != null)
            {
                // Only the password is encrypted; the number goes as plain text inside the User
                // tag. The password must not be null here, since EncryptAES is called on it
                // directly.
                data = $"<User>{employeeNumberAndPassword.Item1}</User><Password>{employeeNumberAndPassword.Item2.EncryptAES()}</Password>";
            }
                
            var response = await _networkConnectionWrapperService.SendMessageToServerAsync(data: data, entryType: EntryType.RequestConfig);
            // A null response is the only trigger for the offline path. An empty string is not
            // null, so it goes on to the online branch below.
            if (response == null)
            {
                Logger.GetLogger().Information("!!!!!!Failed Config!!!!!!");
                // Must be set before ParseConfig, which reads IsConfigFromServer to take the
                // device clock instead of the UtcNow tag for ServerTimeUTC.
                Config.IsConfigFromServer = false;
                // Re-parses the stored envelope exactly as the online path parses a fresh one:
                // Data tag first, then decode. Config ends up filled even when one of the checks
                // below throws afterwards.
                await ParseConfig(Config.ConfigData.GetXMLTagValue("Data").DecodeData());
                // The permission is read from the config just parsed. A stored config without
                // AllowWorkingInOfflineMode therefore blocks offline use entirely, before any
                // login check.
                if (!Config.CheckPermissions2(Permissions2.AllowWorkingInOfflineMode))
                {
                    throw new AllowWorkingInOfflineModeException();
                }
                // When the stored config requires login, the request must carry credentials. The
                // number must equal LastLoginEmployeeNumber and the HashPassword result must equal
                // LastLoginEmployeePassword. A missing stored number or missing credentials also
                // fails. For example, stored number "12" with the hash of "12:pw" passes only for
                // the pair ("12", "pw").
                if (Config.CheckPermissions2(Permissions2.RequireLoginToClient) &&
                    (Config.LastLoginEmployeeNumber == null || employeeNumberAndPassword == null || !Config.LastLoginEmployeeNumber.Equals(employeeNumberAndPassword.Item1) || !Config.LastLoginEmployeePassword.Equals(HashPassword(employeeNumberAndPassword))))
                {
                    throw new LoginNeededException();
                }
            }
            else
            {
                Logger.GetLogger().Information("!!!!!!Success Config!!!!!!");

                // Set as soon as any response arrives, so ParseConfig below takes ServerTimeUTC
                // from the payload's UtcNow tag.
                Config.IsConfigFromServer = true;

                // The same fixed marker checked in RegisterWithInvitationNumber. Here it means the
                // server did not recognize the current Config.UniqueID.
                if (response.Equals("????????"))
                {
                    Logger.GetLogger().Error("Got ???????? as RequestConfig response with UniqueID {UniqueID}", Config.UniqueID);
                    throw new UniqueIDNotRecognizedException();
                }

                // The MsgType text is hexadecimal. int.Parse throws a FormatException for text
                // that is not hex digits, and nothing here catches it.
                var msgType = int.Parse(response.GetXMLTagValue("MsgType"), NumberStyles.AllowHexSpecifier);
                // Rejected credentials raise the same LoginNeededException type as the failed
                // offline check, so callers see one exception type for both.
                if (msgType == InvalidLoginCredentials)
                {
                    Logger.GetLogger().Error("Got InvalidLoginCredentials as RequestConfig response with UniqueID {UniqueID}", Config.UniqueID);
                    throw new LoginNeededException();
                }

                // Only clears Config.Authenticated. No config is parsed or saved, and the method
                // returns normally.
                if (msgType == AuthenticationRequired)
                {
                    Config.Authenticated = false;
                }
                else if (msgType == RequestConfigResponse)
                {
                    // ParseConfig must run before the token check below, so that ServerCMID holds
                    // the server's value with its platform prefix already stripped.
                    await ParseConfig(response.GetXMLTagValue("Data").DecodeData());

                    // Reads the current Firebase registration token. It may be null or empty, in
                    // which case nothing is sent.
                    Config.MyCMID = FirebaseInstanceId.Instance.Token;

                    // The token is sent only when it differs from the one the server already
                    // holds, prefixed with one of the platform tags that ParseConfig strips from
                    // ServerCMID. For example, if the server holds "abc" and the device token is
                    // "xyz", the data sent is "FCM-Android-NG:xyz". The reply to this send is not
                    // examined.
                    if (!string.IsNullOrEmpty(Config.MyCMID) && !Config.MyCMID.Equals(Config.ServerCMID))
                    {
                        await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.SetMyCMID, data: $"FCM-Android-NG:{Config.MyCMID}");
                    }

                    // Saves the whole response, envelope included, not the decoded Data, which is
                    // the form the offline path decodes again. It runs synchronously after the
                    // token send has completed.
                    SaveConfigToDB(response, employeeNumberAndPassword);
                }
                else
                {
                    // Any other message type is only logged. Config keeps its current state and no
                    // exception is raised, so the caller cannot tell this case apart from success.
                    Logger.GetLogger().Error("Got msg with type {MsgType} as RequestConfig response with UniqueID {UniqueID}", msgType, Config.UniqueID);
                }
            }
        }

        // ReSharper disable once SuggestBaseTypeForParameter
        private void SaveConfigToDB(string config, Tuple<string, string> employeeNumberAndPassword = null)
        {
            // Writes happen only when a real identifier exists: a null, empty or empty-Guid
            // UniqueID skips every write below. That includes the login fields and the
            // transaction-time reset check.
            if (!string.IsNullOrEmpty(Config.UniqueID) && !Config.UniqueID.Equals(Guid.Empty.ToString()))
            {
                // save this if To check later if it was changed
                var oldEmployeeGuidString = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(KeyValuePair.Key_EmployeeGuid));


                // Stores ServerProtocol as text and the raw config envelope under Key_Config.
                // Alongside them go the company and employee values that ParseConfig has just
                // placed in Config.
                _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_ServerProtocol, Value = Config.ServerProtocol.ToString() });
                _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_UniqueID, Value = Config.UniqueID });
                _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_Config, Value = config });
                _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_CompanyName, Value = Config.CompanyName });
                _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_CompanySystemModules, Value = Config.CompanySystemModules });
                _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_EmployeeName, Value = Config.EmployeeName });
                // An empty Guid is not written, so a config without a usable EmployeeGuid leaves
                // the previously stored value in place. That stored value is also what the
                // comparison below reads on the next save.
                if (!Config.EmployeeGuid.Equals(Guid.Empty))
                {
                    _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_EmployeeGuid, Value = Config.EmployeeGuid.ToString() });
                }

                // Two triggers reset the transaction sync time. The first is a typed-in login
                // whose number differs from the last stored login; both a stored number and a
                // stored password must exist. The second is a previously stored employee Guid that
                // differs from the one just parsed. For example, last login "12" and new login
                // "34" sets LastTimeTransactionsUpdated to Day60InMillis.
                if ((Config.LastLoginEmployeeNumber != null && Config.LastLoginEmployeePassword != null &&
                     employeeNumberAndPassword != null && !Config.LastLoginEmployeeNumber.Equals(employeeNumberAndPassword.Item1)) || // new login
                    (oldEmployeeGuidString != null && oldEmployeeGuidString != Config.EmployeeGuid.ToString())) // data was changed using config from emp enue
                {
                    // Only memory changes here. The value reaches storage further down, and only
                    // when credentials were passed.
                    Config.LastTimeTransactionsUpdated = Config.Day60InMillis;
                }

                // Automatic requests stop here. The stored last login, its hash and the
                // transaction time are not overwritten by a call without credentials.
                if (employeeNumberAndPassword == null)
                {
                    return;
                }
                // employeeNumberAndPassword != null - means it was sent by person (not auto login)
                // this will be skipped in cases he was using default config and sending default config again
                _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_LastTimeTransactionsUpdated, Value = Config.LastTimeTransactionsUpdated.ToString() });
                // The password is stored only as the HashPassword digest, which is the form the
                // offline login check in GetConfigAsync compares against.
                _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_LastEmployeeNumber, Value = employeeNumberAndPassword.Item1 });
                _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_LastEmployeePassword, Value = HashPassword(employeeNumberAndPassword) });
                // Mirrors the stored values in memory, so a later offline attempt in the same
                // session compares against this login without reloading storage.
                Config.LastLoginEmployeeNumber = employeeNumberAndPassword.Item1;
                Config.LastLoginEmployeePassword = HashPassword(employeeNumberAndPassword);

                // -1 is the default ParseConfig assigns when NumberOfTasksToDisplay is missing.
                // Any value the server actually sent, 0 included, sets the time filter to 0 in
                // both memory and storage.
                if (Config.NumberOfTasksToDisplay != -1)
                {
                    Config.FilterActiveDevicesByTimeParameter = 0; // this is done for downloading all tasks for filtering them locally
                    // Stored as the text "0" under Key_FilterTasksByDateParameter, matching the
                    // in-memory value set on the line above.
                    _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_FilterTasksByDateParameter, Value = "0" });
                }
            }
        }


        // SHA-256 of the password salted with the employee number
        private static string HashPassword(Tuple<string, string> employeeNumberAndPassword)
        {
            // The 32-byte SHA-256 digest is returned as 44 Base64 characters. For example, the
            // pair ("12", "pw") hashes the text "12:pw". Changing the separator, the order or the
            // encoding would stop every stored hash from matching the offline check. A null tuple
            // throws before hashing.
            using (var sha256 = SHA256.Create())
            {
                return Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes($"{employeeNumberAndPassword.Item1}:{employeeNumberAndPassword.Item2}")));
            }
        }

        // ReSharper disable once SuggestBaseTypeForParameter
        private async Task ParseConfig(string response)
        {
           // The whole parse runs inside Task.Run, off the caller's thread, and the outer await
           // also waits for the property save awaited inside. Tags are read from one decoded
           // string and Config fields are overwritten in sequence, and later steps depend on
           // earlier ones. AutoOpenTaskEntry needs Permissions3, AppState needs SystemModules,
           // TaskEntries slot 8 needs the label loop, and the Build calls need the display lists.
           // Most lists and dictionaries are recreated, so nothing from an earlier parse is
           // merged.
           await Task.Run(async () =>
           {
               // Both task id lists are replaced with empty ones, dropping any entries held before
               // this parse.
               Config.TasksRejected = new List<string>();
               Config.TasksApproved = new List<string>();

               // DevIP overrides UniqueID only when the tag is present and the current UniqueID is
               // not the empty-Guid string. A device holding the empty Guid keeps it.
               var dev = response.GetXMLTagValue("DevIP");
               if (!string.IsNullOrEmpty(dev))
               {
                   if (!Config.UniqueID.Equals(Guid.Empty.ToString()))
                   {
                       Config.UniqueID = dev;
                   }
               }
               // A missing or non-numeric GMTOffset falls back to 0.
               Config.GMTOffset = long.TryParse(response.GetXMLTagValue("GMTOffset"), out var gmtOffset) ? gmtOffset : 0;
               // A server-sourced config takes UtcNow from the payload, or 0 if it is unparsable.
               // A re-parsed stored config uses the device clock instead, since its UtcNow dates
               // from when it was saved.
               Config.ServerTimeUTC = Config.IsConfigFromServer
                   ? long.TryParse(response.GetXMLTagValue("UtcNow"), out var serverTimeUTC) ? serverTimeUTC : 0
                   : MyUtils.CurrentUTCTimeInMillisFromEpoch;
               // Enum.TryParse accepts either a member name or a numeric string. Anything else
               // becomes BusyStatus.None.
               var parsedBusyStatus = (BusyStatus)(Enum.TryParse(response.GetXMLTagValue("BusyStatus"), out BusyStatus myBusyStatus) ? (int)myBusyStatus : (int)BusyStatus.None);
               Config.BusyStatus = parsedBusyStatus;
               // Stored raw first; the prefix check just below may rewrite it.
               Config.ServerCMID = response.GetXMLTagValue("CMID");
               Config.CompanyName = response.GetXMLTagValue("CompanyName");
               Config.CompanySystemModules = response.GetXMLTagValue("CompanySystemModulesString");
               // Strips a known platform prefix up to the first colon. For example, "Droid:abc"
               // becomes "abc". A value with one of these prefixes but no colon stays whole,
               // because IndexOf returns -1 and Substring(0) keeps everything. Values with other
               // prefixes are left untouched.
               if (Config.ServerCMID.StartsWith("FCM-Android-NG") ||
                   Config.ServerCMID.StartsWith("Droid") ||
                   Config.ServerCMID.StartsWith("iOS") ||
                   Config.ServerCMID.StartsWith("WP"))
               {
                   Config.ServerCMID = Config.ServerCMID.Substring(Config.ServerCMID.IndexOf(":") + 1);
               }
               Config.MdGUID = response.GetXMLTagValue("MdGuid");
               // The base is taken from Android's elapsed-realtime clock, which counts
               // milliseconds since boot, at the moment of parsing.
               Config.DeviceUpTimeBase = Android.OS.SystemClock.ElapsedRealtime().FromUnixTime(true);
               // The server sends minutes and the value is stored in milliseconds. For example, 30
               // becomes 30*60*1000 = 1,800,000. A missing or unparsable value falls back to
               // Config.Day1InMillis.
               Config.CatalogUpdateInterval = long.TryParse(response.GetXMLTagValue("CatalogRefreshInterval"), out var catalogRefreshInterval)
                   ? catalogRefreshInterval * 60 * 1000
                   : Config.Day1InMillis;
               // The employee number and name are copied from their tags as returned, with no
               // fallback value.
               Config.EmployeeNumber = response.GetXMLTagValue("EmployeeNumber");
               Config.EmployeeName = response.GetXMLTagValue("EmployeeName");
               // An unparsable Guid becomes Guid.Empty, which SaveConfigToDB treats as absent and
               // does not store. GroupGuid follows the same rule.
               var employeeGuid = Guid.TryParse(response.GetXMLTagValue("EmployeeGuid"), out var empGuid) ? empGuid : Guid.Empty;
               Config.EmployeeGuid = employeeGuid;
               var groupGuid = Guid.TryParse(response.GetXMLTagValue("GroupGuid"), out var grpGuid) ? grpGuid : Guid.Empty;
               Config.GroupGuid = groupGuid;
               // A missing or unparsable value yields int.MaxValue.
               Config.MaxMinutesAgePictureFromGallery = int.TryParse(response.GetXMLTagValue("MaxMinutesAgePictureFromGallery"), out var maxMinutes) ? maxMinutes : int.MaxValue;
               // -1 marks a missing limit; SaveConfigToDB tests for exactly this value.
               Config.NumberOfTasksToDisplay = int.TryParse(response.GetXMLTagValue("NumberOfTasksToDisplay"), out var limitValue) ? limitValue : -1;
               // These bit-field values are hexadecimal text parsed with the current culture. For
               // example, "1A" parses to 26. On failure, UserType falls back to Employee and the
               // permission sets fall back to None.
               Config.UserType = (UserType)(int.TryParse(response.GetXMLTagValue("UserType"), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var userType) ? userType : (int)UserType.Employee);
               Config.Permissions = (Permissions)(int.TryParse(response.GetXMLTagValue("Permissions"), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var permission) ? permission : (int)Permissions.None);
               Config.Permissions2 = (Permissions2)(int.TryParse(response.GetXMLTagValue("Permissions2"), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var permission2)
                   ? permission2
                   : (int)Permissions2.None);
               // This is done for allowing working in old mobile version with old server version. Should work like all On changed as ON
               if (Config.ServerProtocol < 8)
               {
                   // Applies to protocol versions below 8. These six view permissions are OR-ed
                   // onto whatever Permissions2 the server sent; no bit is cleared.
                   Config.Permissions2 |= Permissions2.ViewVacation;
                   Config.Permissions2 |= Permissions2.ViewMilitaryReserveDuty;
                   Config.Permissions2 |= Permissions2.ViewSickness;
                   Config.Permissions2 |= Permissions2.ViewOnCall;
                   Config.Permissions2 |= Permissions2.ViewAmountSold;
                   Config.Permissions2 |= Permissions2.ViewTraining;
               }
               // Permissions3 and Permissions4 use the same hex parse with a None fallback.
               // Permissions5 is parsed as a long with a fallback of 0, so it accepts up to 16 hex
               // digits instead of 8.
               Config.Permissions3 = (Permissions3)(int.TryParse(response.GetXMLTagValue("Permissions3"), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var permission3) ? permission3 : (int)Permissions3.None);
               Config.Permissions4 = (Permissions4)(int.TryParse(response.GetXMLTagValue("Permissions4"), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var permission4) ? permission4 : (int)Permissions4.None);
               Config.Permissions5 = (Permissions5)(long.TryParse(response.GetXMLTagValue("Permissions5"), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var permission5) ? permission5 : 0);
               // Unlike the permission fields, this value is decimal. Missing or non-numeric text
               // leaves AutoOpenTaskEntry null rather than a default entry type.
               Config.AutoOpenTaskEntry = !int.TryParse(response.GetXMLTagValue("AutoOpenTaskEntry"), NumberStyles.Integer, CultureInfo.CurrentCulture, out var autoOpenEntryType) ? new EntryType?() : (EntryType?)autoOpenEntryType;
               // Relies on Permissions3 having been parsed just above. An explicit server value
               // takes precedence over the CloseTask fallback.
               if (!Config.AutoOpenTaskEntry.HasValue && Config.CheckPermissions3(Permissions3.AutoOpenCloseTaskEntry))
               {
                   Config.AutoOpenTaskEntry = EntryType.CloseTask;
               }

               // See ParseTasksOrderBy for the rewrite. For example, an empty tag gives
               // "ResolvePriority,OrderInRoute,DueDate,Number".
               Config.TasksOrderBy = ParseTasksOrderBy(response.GetXMLTagValue("TasksOrderBy"));
               // Both ServerUpdateFrequency and GPSDelay are hex text, with fallbacks of 0 and 120
               // respectively. For example, "3C" parses to 60.
               Config.ServerUpdateFrequency = int.TryParse(response.GetXMLTagValue("ServerUpdatingFrequency"), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var serverUpdateFrequency) ? serverUpdateFrequency : 0;
               Config.GPSDelay = int.TryParse(response.GetXMLTagValue("GPSDelay"), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var gpsDelay) ? gpsDelay : 120;
               // A zero and an unparsable value both fall back to the same defaults: 640x480 for
               // captured images and 160x120 for signatures.
               Config.CapturedImageHeight = int.TryParse(response.GetXMLTagValue("CapturedImageHeight"), out var capturedImageHeight)
                   ? capturedImageHeight == 0 ? 480 : capturedImageHeight
                   : 480;
               Config.CapturedImageWidth = int.TryParse(response.GetXMLTagValue("CapturedImageWidth"), out var capturedImageWidth)
                   ? capturedImageWidth == 0 ? 640 : capturedImageWidth
                   : 640;
               Config.SignatureImageHeight = int.TryParse(response.GetXMLTagValue("SignatureImageHeight"), out var signatureImageHeight)
                   ? signatureImageHeight == 0 ? 120 : signatureImageHeight
                   : 120;
               Config.SignatureImageWidth = int.TryParse(response.GetXMLTagValue("SignatureImageWidth"), out var signatureImageWidth)
                   ? signatureImageWidth == 0 ? 160 : signatureImageWidth
                   : 160;
               // Hex bit field like the permissions, with a fallback to SystemModules.None.
               Config.SystemModules = (SystemModules)(int.TryParse(response.GetXMLTagValue("SystemModules"), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var systemModules)
                   ? systemModules
                   : (int)SystemModules.None);
               // This is done for allowing working in old mobile version with old server version. Should work like all On changed as ON
               // Forms done as ON: Did not support BD->Client when OT<1121 (OT=Server; BD=Browser/Desktop)
               // Order done as ON: Did not support BD->Client when OT<1121 (OT=Server; BD=Browser/Desktop)
               // Alerts done as OFF: Did not yet implement outbox messages from server on this OT version (OT=Server)
               // Contact done as OFF: Did not yet implement outbox messages from server on this OT version (OT=Server)
               // Chat Not handled because it will be turned on only in OT version where it was implemented
               // EnhancedTracking not handled because it will be turned on only in OT version where it was implemented
               // SaveLocation not handled because it will be turned on only in OT version where it was implemented
               if (Config.ServerProtocol < 11)
               {
                   // Only Forms and Orders are forced on for protocol versions below 11. The other
                   // modules named in the comment above are left exactly as the server sent them.
                   Config.SystemModules |= SystemModules.Forms;
                   Config.SystemModules |= SystemModules.Orders;
               }
               // InvariantCulture with NumberStyles.Any reads "12.5" as 12.5 whatever decimal
               // separator the device locale uses. A missing value gives 0.
               Config.ProhibitClockInClockOutWithinRadiusFromHomePoi = double.TryParse(response.GetXMLTagValue("ProhibitClockInClockOutWithinRadiusFromHomePoi"), NumberStyles.Any, CultureInfo.InvariantCulture, out var option1) ? option1 : 0;
               var pois = response.GetXMLTagValue("HomePois");
               // Rebuilt empty before the loop, so a config without HomePois leaves an empty list
               // rather than the previous points.
               Config.HomePois = new List<Point>();
               // Walks each HomePoi element. It reads the first remaining element, then cuts the
               // string one character past the start of that element's closing tag. The cut
               // removes the element's opening tag, so the next search finds the following
               // element.
               while (pois.IndexOf("<HomePoi>") != -1)
               {
                   var poiStr = pois.GetXMLTagValue("HomePoi");
                   var x = double.TryParse(poiStr.GetXMLTagValue("X"), NumberStyles.Any, CultureInfo.InvariantCulture, out var option2) ? option2 : 0;
                   var y = double.TryParse(poiStr.GetXMLTagValue("Y"), NumberStyles.Any, CultureInfo.InvariantCulture, out var option3) ? option3 : 0;
                   // A point is kept only when both coordinates are non-zero. An unparsable or
                   // zero X or Y drops the point.
                   if (x != 0 && y != 0)
                   {
                       Config.HomePois.Add(new Point(x, y));
                   }

                   pois = pois.Substring(pois.IndexOf("</HomePoi>") + 1);
               }
               // Radii default to 0 when missing or unparsable, using the same invariant-culture
               // parse as above. RequireCustomerSelectionRadius follows the same rule.
               Config.ProhibitClockInClockOutRadius = double.TryParse(response.GetXMLTagValue("ProhibitClockInClockOutRadius"), NumberStyles.Any, CultureInfo.InvariantCulture, out var options4) ? options4 : 0;
               // Enum.TryParse accepts names or numbers; on failure the mask falls back to
               // PointOfInterest.
               Config.ProhibitClockInClockOutRadiusPoiTypeMask = (PoiType)(Enum.TryParse(response.GetXMLTagValue("ProhibitClockInClockOutRadiusPoiTypeMask"), out PoiType masked) ? (int)masked : (int)PoiType.PointOfInterest);
               Config.RequireCustomerSelectionRadius = double.TryParse(response.GetXMLTagValue("RequireCustomerSelectionRadius"), NumberStyles.Any, CultureInfo.InvariantCulture, out var options5) ? options5 : 0;
               // CatalogPermissions
               Config.CatalogPermissions = CatalogPermissions.None;
               // Flags is located by position rather than by tag name. Only the Flags element
               // directly after MaxDiscount and directly before Permissions2 counts. For example,
               // with "</MaxDiscount><Flags>" (21 characters) starting at index 100 and
               // "</Flags><Permissions2>" at 122, the substring starts at 121 with length
               // 122-100-21 = 1.
               var discountStr = "</MaxDiscount><Flags>";
               var flagsStartLocation = response.IndexOf(discountStr);
               if (flagsStartLocation != -1)
               {
                   var flagsEndLocation = response.IndexOf("</Flags><Permissions2>");
                   if (flagsEndLocation != -1)
                   {
                       var discountLength = discountStr.Length;
                       // Parsed as a decimal integer, unlike the hex permission fields.
                       // Non-numeric text gives 0, and CatalogPermissions stays None when either
                       // marker is missing.
                       Config.CatalogPermissions = (CatalogPermissions)(int.TryParse(response.Substring(flagsStartLocation + discountLength, flagsEndLocation - flagsStartLocation - discountLength), out var flagsInt) ? flagsInt : 0);
                   }
               }

               // Read through its own tag, separately from the positional Flags extraction.
               // Unparsable text gives 0.
               Config.MaxDiscount = int.TryParse(response.GetXMLTagValue("MaxDiscount"), out var maxDiscount) ? maxDiscount : 0;

               // Depends on SystemModules being final, including the protocol-11 additions above.
               Config.AppState = Config.CheckSystemModules(SystemModules.SaveLocation) ? AppState.Start : AppState.Stop;

               // ReSharper disable once UseStringInterpolation
               Config.MobileAppRequiresOTExtension = (int.TryParse(response.GetXMLTagValue("MobileAppRequiresOTExtension"), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out var mobileAppRequiresOTExtension) && mobileAppRequiresOTExtension == 1);
               // Also read later to choose the log level when DebugLogLevel is absent.
               Config.EmergencyCallCenter = response.GetXMLTagValue("EmergencyCallCenter");
               // The tag holds comma-separated integers. Blanks and non-numbers are skipped, and
               // duplicates collapse in the set. For example, "3, 7,,x,3" gives {3, 7}, because
               // int.TryParse accepts the leading space before 7.
               Config.ClientAutoSelectTasksAfterPartialSyncWhileSendingForMultipleTasksEntryTypesCustomization = new HashSet<int>();
               response.GetXMLTagValue("ClientAutoSelectTasksAfterPartialSyncWhileSendingForMultipleTasksEntryTypesCustomization").Split(",", StringSplitOptions.None).ForEach(str =>
               {
                   if (!string.IsNullOrWhiteSpace(str) && int.TryParse(str, out var entryTypeInt))
                   {
                       Config.ClientAutoSelectTasksAfterPartialSyncWhileSendingForMultipleTasksEntryTypesCustomization.Add(entryTypeInt);
                   }
               });

               // Save seq url and key from config to persistence store (need to restart application to get them )
               var seqUrl = response.GetXMLTagValue("LoggingServerUrl");
               // Logging endpoint settings. If either value is missing, the logger is recreated
               // and the gap is reported. Otherwise the Application properties are compared and
               // written only when they differ, so a parse with unchanged settings triggers no
               // save.
               var seqApiKey = response.GetXMLTagValue("LoggingServerApiKey");
               if (string.IsNullOrEmpty(seqUrl) || string.IsNullOrEmpty(seqApiKey))
               {
                   // Recreated before reporting, so the message below goes through the current
                   // logger configuration.
                   Logger.CreateLogger();
                   // The Error level is used only when a real identifier exists. Without one, the
                   // same gap is logged at Debug.
                   if (!string.IsNullOrEmpty(Config.UniqueID) && !Config.UniqueID.Equals(Guid.Empty.ToString()))
                   {
                       Logger.GetLogger().Error("Missing seq url and key in Config with UniqueID {UniqueID}", Config.UniqueID);
                   }
                   else
                   {
                       Logger.GetLogger().Debug("Missing seq url and key in Config without Unique ID");
                   }
               }
               else
               {
                   // Properties values are objects, so Equals compares each stored object with the
                   // new string. A missing key counts as different and leads to a save.
                   if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SeqUrl") && Xamarin.Forms.Application.Current.Properties.ContainsKey("SeqApiKey") && Xamarin.Forms.Application.Current.Properties["SeqUrl"].Equals(seqUrl) && Xamarin.Forms.Application.Current.Properties["SeqApiKey"].Equals(seqApiKey))
                   {
                       // no need to save
                   }
                   else
                   {

                       Xamarin.Forms.Application.Current.Properties["SeqUrl"] = seqUrl;
                       Xamarin.Forms.Application.Current.Properties["SeqApiKey"] = seqApiKey;
                       // Awaited inside Task.Run, so ParseConfig does not complete until the
                       // properties are saved and the logger is rebuilt.
                       await Xamarin.Forms.Application.Current.SavePropertiesAsync();
                       // need to restart app to get new settings 
                       Logger.CreateLogger();
                       Logger.GetLogger().Debug("Updated seq url and key");
                   }
               }


               // An explicit DebugLogLevel takes precedence: "1" selects Debug and any other
               // non-empty text selects Information. Only when the tag is empty does the
               // EmergencyCallCenter value decide.
               var debugLogLevel = response.GetXMLTagValue("DebugLogLevel");
               if (!string.IsNullOrEmpty(debugLogLevel))
               {
                   debugLogLevel = debugLogLevel.Equals("1") ? "Debug" : "Information";
               }
               else
               {
                   // EmergencyCallCenter is set as debug log level in memory
                   // this will be used until device restart
                   // Its here because of some setting in config that not set it right and we need this to debug
                   debugLogLevel = Config.EmergencyCallCenter.Equals("11111111111") ? "Debug" : "Information";
               }

               // Debug lowers both switches. The Information branch sets only the Seq switch and
               // leaves the other switch at whatever level it already had.
               if (debugLogLevel.Equals("Debug"))
               {
                   Logger.SetMinimumSeqLevelSwitch(Serilog.Events.LogEventLevel.Debug);
                   Logger.SetMinimumLevelSwitch(Serilog.Events.LogEventLevel.Debug);
                   Logger.GetLogger().Debug("Log Level: Debug");
               }
               else
               {
                   Logger.SetMinimumSeqLevelSwitch(Serilog.Events.LogEventLevel.Information);
                   Logger.GetLogger().Information("Log Level: Information");
               }


               Config.MapsBaseUrl = response.GetXMLTagValue("JavaApplicationMapsBaseUrl");

               // Fresh default labels on every parse, indexed from 0: slot i holds the label for
               // user data field i+1. TaskUserDataArrayForGroupBy is kept parallel, so the same
               // index names the same field in both lists.
               Config.TaskUserDataLabels = new List<string>(40)
               {
                   Strings.Data1, Strings.Data2, Strings.Data3, Strings.Data4, Strings.Data5, Strings.Data6, Strings.Data7, Strings.Data8, Strings.Data9, Strings.Data10,
                   Strings.Data11, Strings.Data12, Strings.Data13, Strings.Data14, Strings.Data15, Strings.Data16, Strings.Data17, Strings.Data18, Strings.Data19, Strings.Data20,
                   Strings.Data21, Strings.Data22, Strings.Data23, Strings.Data24, Strings.Data25, Strings.Data26, Strings.Data27, Strings.Data28, Strings.Data29, Strings.Data30,
                   Strings.Data31, Strings.Data32, Strings.Data33, Strings.Data34, Strings.Data35, Strings.Data36, Strings.Data37, Strings.Data38, Strings.Data39, Strings.Data40
               };
               // Starts with field names. SetLabelCustomization replaces a slot with the custom
               // label at the same index it uses in TaskUserDataLabels.
               Config.TaskUserDataArrayForGroupBy = new List<string>(40)
               {
                   "Data1", "Data2", "Data3", "Data4", "Data5", "Data6", "Data7", "Data8", "Data9", "Data10",
                   "Data11", "Data12", "Data13", "Data14", "Data15", "Data16", "Data17", "Data18", "Data19", "Data20",
                   "Data21", "Data22", "Data23", "Data24", "Data25", "Data26", "Data27", "Data28", "Data29", "Data30",
                   "Data31", "Data32", "Data33", "Data34", "Data35", "Data36", "Data37", "Data38", "Data39", "Data40"
               };

               // The sizes match the loop bounds in the label loop below: 30 POI fields, 10
               // contact fields, 5 order fields, 20 work-order fields and 10 bid fields. An index
               // outside these sizes is never produced by those loops.
               Config.PoiUserDataLabels = new List<string>(30)
               {
                   Strings.Data1, Strings.Data2, Strings.Data3, Strings.Data4, Strings.Data5, Strings.Data6, Strings.Data7, Strings.Data8, Strings.Data9, Strings.Data10,
                   Strings.Data11, Strings.Data12, Strings.Data13, Strings.Data14, Strings.Data15, Strings.Data16, Strings.Data17, Strings.Data18, Strings.Data19, Strings.Data20,
                   Strings.Data21, Strings.Data22, Strings.Data23, Strings.Data24, Strings.Data25, Strings.Data26, Strings.Data27, Strings.Data28, Strings.Data29, Strings.Data30
               };
               Config.PoiContactUserDataLabels = new List<string>(10)
               {
                   Strings.Data1, Strings.Data2, Strings.Data3, Strings.Data4, Strings.Data5,
                   Strings.Data6, Strings.Data7, Strings.Data8, Strings.Data9, Strings.Data10
               };

               Config.OrderUserDataLabels = new List<string>(5)
               {
                   Strings.Data1, Strings.Data2, Strings.Data3, Strings.Data4, Strings.Data5
               };
               Config.WorkOrderUserDataLabels = new List<string>(20)
               {
                   Strings.Data1, Strings.Data2, Strings.Data3, Strings.Data4, Strings.Data5,
                   Strings.Data6, Strings.Data7, Strings.Data8, Strings.Data9, Strings.Data10,
                   Strings.Data11, Strings.Data12, Strings.Data13, Strings.Data14, Strings.Data15,
                   Strings.Data16, Strings.Data17, Strings.Data18, Strings.Data19, Strings.Data20
               };

               Config.BidUserDataLabels = new List<string>(10)
               {
                   Strings.Data1, Strings.Data2, Strings.Data3, Strings.Data4, Strings.Data5,
                   Strings.Data6, Strings.Data7, Strings.Data8, Strings.Data9, Strings.Data10
               };

               // Positions are fixed and addressed by index in the label loop. Slots 0 to 7 run
               // from Confirm to NotDone, and slots 9 to 16 run from Decline to Custom 4. Slot 8
               // starts empty and is filled after the loop by joining slots 5 and 6 with " & ".
               Config.TaskEntries = new List<string>(17)
               {
                   Strings.Confirm, Strings.TaskLoading, Strings.EnRoute, Strings.Start, Strings.TaskUnloading, Strings.Suspend, Strings.Close, Strings.NotDone, string.Empty, Strings.Decline, Strings.Arrived, Strings.ReadyForReview, Strings.RescheduleTaskRequest, "Custom 1", "Custom 2", "Custom 3", "Custom 4",
               };
               // The index order matches the TaskStatus branches below. Slots 1 and 2 both start
               // as New, for NewTask and SmsSent.
               Config.TaskStatuses = new List<string>(20)
               {
                   Strings.Draft, Strings.New, Strings.New, Strings.Confirmed, Strings.InProgress, Strings.Suspend, Strings.Closed, Strings.Canceled, Strings.NotDone, Strings.EnRoute, Strings.TaskLoading, Strings.TaskUnloading, Strings.Decline, Strings.Arrived, Strings.ReadyForReview, Strings.ReadyForApproval, "Custom 1", "Custom 2", "Custom 3", "Custom 4",
               };

               // Ten slots, but the label loop can replace only slots 0 to 6; the rest keep their
               // defaults.
               Config.BidStatuses = new List<string>(10)
               {
                   Strings.New, Strings.InProgress, Strings.Closed, Strings.Expired, Strings.Canceled, Strings.Rejected, Strings.PendingWinnerSelection, Strings.Pending, Strings.Won, Strings.JobCanceled
               };

               // Nine form-code slots, filled by entry type further down: 0 CloseTask, 1
               // Suspended, 2 TaskNotDone, 3 Confirm, 4 EnRoute, and 5 to 8 Custom1 to Custom4.
               // Slots with no matching element stay empty.
               Config.DistributionNoTaskFormCodes = new List<string>(9)
               {
                   string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty
               };

               // Rebuilt empty on each parse before either branch fills it.
               Config.TaskInfoDisplayArrayList = new List<string>();
               var taskRows = response.GetXMLTagValue("TaskInfoDisplayCustomization"); // "[TaskNum], [Description], [CustomerName], [X], [Y], [Address], [CoordinationPhone], [ContactName], [Notes], [Notes2], [TimeWindows], [StartDate], [DueDate]";
               // An empty or missing tag gives the built-in list of 58 tokens. Otherwise each
               // string element is appended in the server's order and no default tokens are added.
               if (string.IsNullOrEmpty(taskRows))
               {
                   Config.TaskInfoDisplayArrayList.Add("[TaskNum]");
                   Config.TaskInfoDisplayArrayList.Add("[Description]");
                   Config.TaskInfoDisplayArrayList.Add("[Category]");
                   Config.TaskInfoDisplayArrayList.Add("[CustomerName]");
                   Config.TaskInfoDisplayArrayList.Add("[Email]");
                   Config.TaskInfoDisplayArrayList.Add("[EmployeeName]");
                   Config.TaskInfoDisplayArrayList.Add("[TimeWindows]");
                   Config.TaskInfoDisplayArrayList.Add("[StartDate]");
                   Config.TaskInfoDisplayArrayList.Add("[DueDate]");
                   Config.TaskInfoDisplayArrayList.Add("[Address]");
                   Config.TaskInfoDisplayArrayList.Add("[CoordinationPhone]");
                   Config.TaskInfoDisplayArrayList.Add("[CoordinationPhone2]");
                   Config.TaskInfoDisplayArrayList.Add("[ContactName]");
                   Config.TaskInfoDisplayArrayList.Add("[Notes]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData1Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData2Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData3Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData4Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData5Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData6Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData7Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData8Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData9Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData10Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData11Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData12Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData13Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData14Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData15Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData16Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData17Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData18Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData19Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData20Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData21Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData22Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData23Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData24Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData25Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData26Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData27Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData28Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData29Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData30Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData31Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData32Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData33Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData34Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData35Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData36Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData37Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData38Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData39Label]");
                   Config.TaskInfoDisplayArrayList.Add("[TaskUserData40Label]");
                   Config.TaskInfoDisplayArrayList.Add("[WorkOrderDescription]");
                   Config.TaskInfoDisplayArrayList.Add("[X]");
                   Config.TaskInfoDisplayArrayList.Add("[Y]");
                   Config.TaskInfoDisplayArrayList.Add("[Tickets]");
               }
               else
               {
                   // Uses the same cutting scheme as the HomePoi loop: one character past the
                   // start of each closing tag.
                   while (taskRows.IndexOf("<string>") != -1)
                   {
                       Config.TaskInfoDisplayArrayList.Add(taskRows.GetXMLTagValue("string"));
                       taskRows = taskRows.Substring(taskRows.IndexOf("</string>") + 1);
                   }
               }

               // Both rule maps are rebuilt from LabelCustomizations. Entries are added with Add,
               // so a second customization for the same entry type or status throws
               // ArgumentException and ends the parse at that point.
               Config.FreeBusyStatusRules = new Dictionary<EntryType, BusyStatus>();
               Config.DisplayInMobileRules = new Dictionary<TaskStatus, DisplayInMobile>();
               var labelCustomizations = response.GetXMLTagValue("LabelCustomizations");
               // Walks every CompanyLabelCustomization element with the same one-character cut
               // used elsewhere. Each element is read and applied independently of the others.
               while (labelCustomizations.IndexOf("<CompanyLabelCustomization>") != -1)
               {
                   var companyLabelCustomization = labelCustomizations.GetXMLTagValue("CompanyLabelCustomization");
                   var labelType = companyLabelCustomization.GetXMLTagValue("LabelType");
                   var labelData = companyLabelCustomization.GetXMLTagValue("Data");
                   // HTML entities in the label are decoded. For example, "A &amp; B" becomes "A &
                   // B".
                   labelData = WebUtility.HtmlDecode(labelData);

                   var displayInMobileStr = companyLabelCustomization.GetXMLTagValue("DisplayInMobile");
                   var displayInMobile = Enums.DisplayInMobile.None;
                   var hideLabel = false;
                   // Unknown or missing DisplayInMobile text stays None. For a status, None means
                   // no rule is recorded here and the default applies after the loop.
                   switch (displayInMobileStr)
                   {
                       case "Display":
                           displayInMobile = Enums.DisplayInMobile.Display;
                           break;
                       case "Hide":
                           displayInMobile = Enums.DisplayInMobile.Hide;
                           break;
                       case "Remove":
                           displayInMobile = Enums.DisplayInMobile.Remove;
                           break;
                   }

                   var busyStatusStr = companyLabelCustomization.GetXMLTagValue("FreeBusyStatus");
                   var busyStatus = BusyStatus.None;
                   // Same scheme for FreeBusyStatus: unknown text stays None. For task and
                   // attendance entries, a None rule is still added below.
                   switch (busyStatusStr)
                   {
                       case "Free":
                           busyStatus = BusyStatus.Free;
                           break;
                       case "Busy":
                           busyStatus = BusyStatus.Busy;
                           break;
                       case "OutOfOffice":
                           busyStatus = BusyStatus.OutOfOffice;
                           break;
                   }

                   // Set whenever any customization names a busy state. This method only ever
                   // turns the flag on.
                   if (busyStatus != BusyStatus.None)
                   {
                       Config.IsUseBusyStatus = true;
                   }

                   // An element with neither label text nor FreeBusyStatus text is skipped
                   // entirely, including any DisplayInMobile value it carries.
                   if (!string.IsNullOrEmpty(labelData) || !string.IsNullOrEmpty(busyStatusStr))
                   {
                       var found = false;
                       // Groups are tried in order: task user data, POI, contact, order, work
                       // order, bid, then the named types. Matches are exact, so "TaskUserData12"
                       // fails the i=0 check against "TaskUserData1". It lands at index 11 with
                       // the token "[TaskUserData12Label]".
                       for (var i = 0; i < 40; i++)
                       {
                           if (labelType.Equals($"TaskUserData{i + 1}"))
                           {
                               // hideLabel is false at this point, so labelData is written into
                               // both task lists at index i. SetLabelCustomization applies no
                               // emptiness check of its own.
                               SetLabelCustomization(hideLabel, $"[TaskUserData{i + 1}Label]", labelData, i);
                               found = true;
                               break;
                           }
                       }
                       // found chains the groups: each later group is searched only when no
                       // earlier group matched the label type.
                       if (!found)
                       {
                           for (var i = 0; i < 30; i++)
                           {
                               if (labelType.Equals($"PoiUserData{i + 1}"))
                               {
                                   // In these groups an empty label keeps the default text. found
                                   // still stops any further matching.
                                   if (!string.IsNullOrEmpty(labelData))
                                   {
                                       Config.PoiUserDataLabels[i] = labelData;
                                   }
                                   found = true;
                                   break;
                               }
                           }
                           if (!found)
                           {
                               for (var i = 0; i < 10; i++)
                               {
                                   if (labelType.Equals($"PointOfInterestContactData{i + 1}"))
                                   {
                                       if (!string.IsNullOrEmpty(labelData))
                                       {
                                           Config.PoiContactUserDataLabels[i] = labelData;
                                       }
                                       found = true;
                                       break;
                                   }
                               }
                               if (!found)
                               {
                                   for (var i = 0; i < 5; i++)
                                   {
                                       if (labelType.Equals($"OrderUserData{i + 1}"))
                                       {
                                           if (!string.IsNullOrEmpty(labelData))
                                           {
                                               Config.OrderUserDataLabels[i] = labelData;
                                           }
                                           found = true;
                                           break;
                                       }
                                   }
                                   if (!found)
                                   {
                                       for (var i = 0; i < 20; i++)
                                       {
                                           if (labelType.Equals($"WorkOrderData{i + 1}"))
                                           {
                                               if (!string.IsNullOrEmpty(labelData))
                                               {
                                                   Config.WorkOrderUserDataLabels[i] = labelData;
                                               }
                                               found = true;
                                               break;
                                           }
                                       }
                                       if (!found)
                                       {
                                           for (var i = 0; i < 10; i++)
                                           {
                                               if (labelType.Equals($"BidData{i + 1}"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.BidUserDataLabels[i] = labelData;
                                                   }
                                                   found = true;
                                                   break;
                                               }
                                           }
                                           if (!found)
                                           {
                                               // Named task entries. The label goes to its fixed
                                               // TaskEntries slot, and a busy rule is added even
                                               // when busyStatus is None. Slot 8 has no branch
                                               // here; it is derived after the loop.
                                               if (labelType.Equals("TaskEntry_ConfirmTask"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[0] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.ConfirmTask, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_TaskLoading"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[1] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.TaskLoading, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_EnrouteToTask"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[2] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.EnRouteToTask, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_StartTask"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[3] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.StartTask, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_TaskUnLoading"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[4] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.TaskUnloading, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_EndTask"))
                                               {
                                                   // TaskEntry_EndTask uses slot 5 and maps to
                                                   // EntryType.SuspendTask, the same mapping MS_EndTask
                                                   // gets in the form settings below.
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[5] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.SuspendTask, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_CloseTask"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[6] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.CloseTask, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_TaskNotDone"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[7] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.TaskNotDone, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_DeclineTask"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[9] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.DeclineTask, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_ArrivedToTask"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[10] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.ArrivedToTask, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_ReadyForReview"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[11] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.ReadyForReview, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_RescheduleTaskRequest"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[12] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.RescheduleTaskRequest, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_Custom1"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[13] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.Custom1, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_Custom2"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[14] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.Custom2, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_Custom3"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[15] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.Custom3, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskEntry_Custom4"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskEntries[16] = labelData;
                                                   }
                                                   Config.FreeBusyStatusRules.Add(EntryType.Custom4, busyStatus);
                                               }
                                               else if (labelType.Equals("TaskStatus_Draft"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[0] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Draft, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_NewTask"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[1] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.New, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_SmsSent"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[2] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.SMSSent, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Acknowledged"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[3] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Acknowledged, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_InProgress"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[4] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.InProgress, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Suspended"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[5] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Suspended, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Closed"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[6] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Closed, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Canceled"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[7] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Canceled, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_NotDone"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[8] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.NotDone, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_EnRoute"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[9] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.EnRoute, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Loading"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[10] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Loading, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Unloading"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[11] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Unloading, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Declined"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[12] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Decline, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Arrived"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[13] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Arrived, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_ReadyForReview"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[14] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.ReadyForReview, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_ReadyForApproval"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[15] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.ReadyForApproval, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Custom1"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[16] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Custom1, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Custom2"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[17] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Custom2, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Custom3"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[18] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Custom3, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("TaskStatus_Custom4"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.TaskStatuses[19] = labelData;
                                                   }
                                                   if (displayInMobile != DisplayInMobile.None)
                                                   {
                                                       Config.DisplayInMobileRules.Add(TaskStatus.Custom4, displayInMobile);
                                                   }
                                               }
                                               else if (labelType.Equals("BidStatusNew"))
                                               {
                                                   // Bid statuses change labels only; they add no busy
                                                   // or display rules.
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.BidStatuses[0] = labelData;
                                                   }
                                               }
                                               else if (labelType.Equals("BidStatusInProgress"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.BidStatuses[1] = labelData;
                                                   }
                                               }
                                               else if (labelType.Equals("BidStatusClosed"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.BidStatuses[2] = labelData;
                                                   }
                                               }
                                               else if (labelType.Equals("BidStatusExpired"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.BidStatuses[3] = labelData;
                                                   }
                                               }
                                               else if (labelType.Equals("BidStatusCanceled"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.BidStatuses[4] = labelData;
                                                   }
                                               }
                                               else if (labelType.Equals("BidStatusRejected"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.BidStatuses[5] = labelData;
                                                   }
                                               }
                                               else if (labelType.Equals("BidStatusPendingWinnerSelection"))
                                               {
                                                   if (!string.IsNullOrEmpty(labelData))
                                                   {
                                                       Config.BidStatuses[6] = labelData;
                                                   }
                                               }
                                               else if (labelType.Equals("AttendanceEntryPunchIn"))
                                               {
                                                   // Attendance entries have no label slot. Only their
                                                   // busy rule is recorded, even when it is None.
                                                   Config.FreeBusyStatusRules.Add(EntryType.ClockIn, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryPunchOut"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.ClockOut, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryVacation"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.Vacation, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntrySickness"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.Sickness, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryMilitaryReserveDuty"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.MilitaryReserveDuty, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryOnCall"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.OnCall, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryTraining"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.Training, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryChildSickness"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.ChildSickness, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryFloatingHoliday"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.FloatingHoliday, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryUnusualEvent"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.UnusualEvent, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryOnCallStart"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.OnCallStart, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryOnCallEnd"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.OnCallEnd, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryOfficeWorkStart"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.OfficeWorkStart, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryOfficeWorkEnd"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.OfficeWorkEnd, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryBreakStart"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.BreakStart, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryBreakEnd"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.BreakEnd, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryTripStart"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.TripStart, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryTripEnd"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.TripEnd, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryAbsentStart"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.AbsentStart, busyStatus);

                                               }
                                               else if (labelType.Equals("AttendanceEntryAbsentEnd"))
                                               {
                                                   Config.FreeBusyStatusRules.Add(EntryType.AbsentEnd, busyStatus);
                                               }
                                           }

                                       }
                                   }
                               }
                           }
                       }
                   }

                   // Advances past this element as in the other loops, one character into its
                   // closing tag.
                   labelCustomizations = labelCustomizations.Substring(labelCustomizations.IndexOf("</CompanyLabelCustomization>") + 1);
               }
               // Defaults for statuses the server did not configure. The ContainsKey guard avoids
               // a duplicate-key exception and lets server rules win. Draft, Closed, Canceled,
               // NotDone and Decline default to Remove, and every other status listed defaults to
               // Display, so all twenty statuses handled in the loop end up with a rule.
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Draft))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Draft, DisplayInMobile.Remove);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.New))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.New, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Acknowledged))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Acknowledged, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.InProgress))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.InProgress, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Suspended))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Suspended, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Closed))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Closed, DisplayInMobile.Remove);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Canceled))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Canceled, DisplayInMobile.Remove);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.NotDone))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.NotDone, DisplayInMobile.Remove);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.EnRoute))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.EnRoute, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Loading))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Loading, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Unloading))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Unloading, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Decline))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Decline, DisplayInMobile.Remove);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Arrived))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Arrived, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.ReadyForReview))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.ReadyForReview, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.ReadyForApproval))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.ReadyForApproval, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.SMSSent))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.SMSSent, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Custom1))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Custom1, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Custom2))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Custom2, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Custom3))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Custom3, DisplayInMobile.Display);
               }
               if (!Config.DisplayInMobileRules.ContainsKey(TaskStatus.Custom4))
               {
                   Config.DisplayInMobileRules.Add(TaskStatus.Custom4, DisplayInMobile.Display);
               }

               // should start sending task to mark as NotDone
               Config.TaskEntries[8] = Config.TaskEntries[5] + " & " + Config.TaskEntries[6];

               // Three default catalog rows, overwritten in order from
               // CatalogItemListDisplayCustomization further down.
               Config.CatalogItemDisplayRows = new List<string>(3) { "[Name]", "[Number]", "[Category]" };

               Config.RequireSendingFormOptions = new Dictionary<EntryType, RequireSendingFormOptions>();
               var requireSendingFormSettings = response.GetXMLTagValue("RequireSendingFormSettings");
               // Each RequireSendingFormByEntry element pairs an MS_ entry name with a mode. An
               // unknown mode stays No, and an unknown entry name leaves the element unused.
               while (requireSendingFormSettings.IndexOf("<RequireSendingFormByEntry>") != -1)
               {
                   var requireSendingFormByEntry = requireSendingFormSettings.GetXMLTagValue("RequireSendingFormByEntry");
                   var entryTypeStr = requireSendingFormByEntry.GetXMLTagValue("EntryType");
                   var requireSendingModeStr = requireSendingFormByEntry.GetXMLTagValue("RequireSendingFormOption");

                   var requireSendingMode = RequireSendingFormOptions.No;
                   var entryType = EntryType.None;
                   switch (requireSendingModeStr)
                   {
                       case "No":
                           requireSendingMode = Enums.RequireSendingFormOptions.No;
                           break;
                       case "Yes":
                           requireSendingMode = RequireSendingFormOptions.Yes;
                           break;
                       case "ByTaskType":
                           requireSendingMode = RequireSendingFormOptions.ByTaskType;
                           break;
                   }

                   // Maps MS_ names to EntryType values; MS_EndTask becomes SuspendTask.
                   switch (entryTypeStr)
                   {
                       case "MS_TaskLoading":
                           entryType = EntryType.TaskLoading;
                           break;
                       case "MS_TaskNotDone":
                           entryType = EntryType.TaskNotDone;
                           break;
                       case "MS_DeclineTask":
                           entryType = EntryType.DeclineTask;
                           break;
                       case "MS_EnrouteToTask":
                           entryType = EntryType.EnRouteToTask;
                           break;
                       case "MS_ArrivedToTask":
                           entryType = EntryType.ArrivedToTask;
                           break;
                       case "MS_TaskUnloading":
                           entryType = EntryType.TaskUnloading;
                           break;
                       case "MS_StartTask":
                           entryType = EntryType.StartTask;
                           break;
                       case "MS_CloseTask":
                           entryType = EntryType.CloseTask;
                           break;
                       case "MS_EndTask":
                           entryType = EntryType.SuspendTask;
                           break;
                       case "MS_ReadyForReview":
                           entryType = EntryType.ReadyForReview;
                           break;
                       case "MS_RescheduleTaskRequest":
                           entryType = EntryType.RescheduleTaskRequest;
                           break;
                       case "MS_TaskEntryCustom1":
                           entryType = EntryType.Custom1;
                           break;
                       case "MS_TaskEntryCustom2":
                           entryType = EntryType.Custom2;
                           break;
                       case "MS_TaskEntryCustom3":
                           entryType = EntryType.Custom3;
                           break;
                       case "MS_TaskEntryCustom4":
                           entryType = EntryType.Custom4;
                           break;
                   }

                   // Elements with an unrecognized entry name are not added. A repeated entry type
                   // throws on Add and ends the parse.
                   if (entryType != EntryType.None)
                   {
                       Config.RequireSendingFormOptions.Add(entryType, requireSendingMode);
                   }

                   requireSendingFormSettings = requireSendingFormSettings.Substring(requireSendingFormSettings.IndexOf("</RequireSendingFormByEntry>") + 1);
               }
               // Elements whose EntryType matches no case are ignored. A later element with the
               // same name overwrites the earlier code.
               var distributionNoTaskSettings = response.GetXMLTagValue("DistributionNoTaskSettings");
               while (distributionNoTaskSettings.IndexOf("<DistributionNoTaskFormCodeByEntry>") != -1)
               {
                   var distributionNoTaskFormCodeByEntry = distributionNoTaskSettings.GetXMLTagValue("DistributionNoTaskFormCodeByEntry");
                   var entryTypeStr = distributionNoTaskFormCodeByEntry.GetXMLTagValue("EntryType");
                   var distributionNoTaskFormCode = distributionNoTaskFormCodeByEntry.GetXMLTagValue("Code");

                   // Note the slot order: index 2 is TaskNotDone and index 3 is Confirm, so the
                   // slots do not follow the case order.
                   switch (entryTypeStr)
                   {
                       case "CloseTask":
                           Config.DistributionNoTaskFormCodes[0] = distributionNoTaskFormCode;
                           break;
                       case "Suspended":
                           Config.DistributionNoTaskFormCodes[1] = distributionNoTaskFormCode;
                           break;
                       case "Confirm":
                           Config.DistributionNoTaskFormCodes[3] = distributionNoTaskFormCode;
                           break;
                       case "EnRoute":
                           Config.DistributionNoTaskFormCodes[4] = distributionNoTaskFormCode;
                           break;
                       case "TaskNotDone":
                           Config.DistributionNoTaskFormCodes[2] = distributionNoTaskFormCode;
                           break;
                       case "TaskEntryCustom1":
                           Config.DistributionNoTaskFormCodes[5] = distributionNoTaskFormCode;
                           break;
                       case "TaskEntryCustom2":
                           Config.DistributionNoTaskFormCodes[6] = distributionNoTaskFormCode;
                           break;
                       case "TaskEntryCustom3":
                           Config.DistributionNoTaskFormCodes[7] = distributionNoTaskFormCode;
                           break;
                       case "TaskEntryCustom4":
                           Config.DistributionNoTaskFormCodes[8] = distributionNoTaskFormCode;
                           break;
                   }

                   distributionNoTaskSettings = distributionNoTaskSettings.Substring(distributionNoTaskSettings.IndexOf("</DistributionNoTaskFormCodeByEntry>") + 1);
               }

               Config.DisplayFormIfTaskNotFound = response.GetXMLTagValue("DisplayFormIfTaskNotFound");

               var rowIndex = 0;
               Config.RequireParentPoisList = new List<string>();
               var parentPoisStr = response.GetXMLTagValue("RequireCustomerSelectionParentPoisSettings");
               // Collects the PointOfInterestGuid text of each element as a plain string, in
               // server order and without checking that it is a Guid.
               while (parentPoisStr.IndexOf("<RequireCustomerSelectionParentPoi>") != -1)
               {
                   var requireCustomerSelectionParentPoi = parentPoisStr.GetXMLTagValue("RequireCustomerSelectionParentPoi");
                   Config.RequireParentPoisList.Add(requireCustomerSelectionParentPoi.GetXMLTagValue("PointOfInterestGuid"));
                   parentPoisStr = parentPoisStr.Substring(parentPoisStr.IndexOf("</RequireCustomerSelectionParentPoi>") + 1);
               }

               rowIndex = 0;
               var hlcList = response.GetXMLTagValue("CatalogItemListDisplayCustomization"); // "[Name] (From:[Number])  Parent Category: [Category]";
               // Each string element overwrites the next default row, starting at 0. Rows the list
               // does not reach keep their defaults.
               while (hlcList.IndexOf("<string>") != -1)
               {
                   Config.CatalogItemDisplayRows[rowIndex++] = hlcList.GetXMLTagValue("string");
                   hlcList = hlcList.Substring(hlcList.IndexOf("</string>") + 1);
               }

               // Task sent list display customization
               rowIndex = 0;
               // Same slot-overwrite scheme for sent-task rows. rowIndex is reset before each
               // list, so every list starts at slot 0.
               Config.TaskSentEntryDisplayCustomization = new List<string>(3) { "[EntryType]", "[EntryDate]", "[TaskNum]" };
               var taskSentList = response.GetXMLTagValue("TaskEntryDisplayCustomization");
               while (taskSentList.IndexOf("<string>") != -1)
               {
                   Config.TaskSentEntryDisplayCustomization[rowIndex++] = taskSentList.GetXMLTagValue("string");
                   taskSentList = taskSentList.Substring(taskSentList.IndexOf("</string>") + 1);
               }

               // Form sent list display customization
               rowIndex = 0;
               // Default rows for sent forms, overwritten one string per slot from
               // FormEntryDisplayCustomization.
               Config.FormSentEntryDisplayCustomization = new List<string>(3) { "[EntryType]", "[EntryDate]", "[CustomerName]" };
               var formSentList = response.GetXMLTagValue("FormEntryDisplayCustomization");
               while (formSentList.IndexOf("<string>") != -1)
               {
                   Config.FormSentEntryDisplayCustomization[rowIndex++] = formSentList.GetXMLTagValue("string");
                   formSentList = formSentList.Substring(formSentList.IndexOf("</string>") + 1);
               }

               // Attendance sent list display customization
               rowIndex = 0;
               // Default rows for sent attendance entries, overwritten one string per slot from
               // AttendanceEntryDisplayCustomization.
               Config.AttendanceSentEntryDisplayCustomization = new List<string>(3) { "[EntryType]", "[EntryDate]", "[CustomerName]" };
               var attendanceSentList = response.GetXMLTagValue("AttendanceEntryDisplayCustomization");
               while (attendanceSentList.IndexOf("<string>") != -1)
               {
                   Config.AttendanceSentEntryDisplayCustomization[rowIndex++] = attendanceSentList.GetXMLTagValue("string");
                   attendanceSentList = attendanceSentList.Substring(attendanceSentList.IndexOf("</string>") + 1);
               }

               // Bid sent list display customization
               rowIndex = 0;
               // Default rows for sent bids, overwritten one string per slot from
               // BidEntryDisplayCustomization.
               Config.BidSentEntryDisplayCustomization = new List<string>(3) { "[EntryType]", "[EntryDate]", "[Description]" };
               var bidSentList = response.GetXMLTagValue("BidEntryDisplayCustomization");
               while (bidSentList.IndexOf("<string>") != -1)
               {
                   Config.BidSentEntryDisplayCustomization[rowIndex++] = bidSentList.GetXMLTagValue("string");
                   bidSentList = bidSentList.Substring(bidSentList.IndexOf("</string>") + 1);
               }

               // ReSharper disable once UseStringInterpolation
               Config.TaskDisplayRows = new List<string>(3) { "[Description]", "[CustomerName]", "[DueDate]" };
               rowIndex = 0;
               var taskList = response.GetXMLTagValue("TaskListDisplayCustomization"); // "[Description] [CustomerName] [DueDate]";
               while (taskList.IndexOf("<string>") != -1)
               {
                   // Adds spaces around dashes between tokens. For example,
                   // "[Description]-[DueDate]" becomes "[Description] - [DueDate]".
                   Config.TaskDisplayRows[rowIndex++] = taskList.GetXMLTagValue("string").Replace("]-[", "] - [");
                   taskList = taskList.Substring(taskList.IndexOf("</string>") + 1);
               }


               // ReSharper disable once UseStringInterpolation
               Config.BidDisplayRows = new List<string>(3) { "[Description]", "[ExpirationDate]", "[Status]" };
               // Default bid list rows, overwritten in order from BidListDisplayCustomization with
               // no dash rewrite.
               rowIndex = 0;
               var bidList = response.GetXMLTagValue("BidListDisplayCustomization"); // "[Description] [ExpirationDate] [Status]";
               while (bidList.IndexOf("<string>") != -1)
               {
                   Config.BidDisplayRows[rowIndex++] = bidList.GetXMLTagValue("string");
                   bidList = bidList.Substring(bidList.IndexOf("</string>") + 1);
               }

               // Rebuilt empty on each parse before either branch fills it.
               Config.BidInfoDisplayArrayList = new List<string>();
               var bidRows = response.GetXMLTagValue("BidInfoDisplayCustomization"); // "[Description], [ExpirationDate], [RelatedObject], [Notes], [BidData1], [BidData2], [BidData3], [BidData4], [BidData5]";
               // An empty tag gives 15 default tokens, Data1 to Data10 included. Otherwise the
               // server's strings replace the defaults entirely.
               if (string.IsNullOrEmpty(bidRows))
               {
                   Config.BidInfoDisplayArrayList.Add("[Description]");
                   Config.BidInfoDisplayArrayList.Add("[ExpirationDate]");
                   Config.BidInfoDisplayArrayList.Add("[Status]");
                   Config.BidInfoDisplayArrayList.Add("[RelatedObject]");
                   Config.BidInfoDisplayArrayList.Add("[Notes]");
                   Config.BidInfoDisplayArrayList.Add("[Data1]");
                   Config.BidInfoDisplayArrayList.Add("[Data2]");
                   Config.BidInfoDisplayArrayList.Add("[Data3]");
                   Config.BidInfoDisplayArrayList.Add("[Data4]");
                   Config.BidInfoDisplayArrayList.Add("[Data5]");
                   Config.BidInfoDisplayArrayList.Add("[Data6]");
                   Config.BidInfoDisplayArrayList.Add("[Data7]");
                   Config.BidInfoDisplayArrayList.Add("[Data8]");
                   Config.BidInfoDisplayArrayList.Add("[Data9]");
                   Config.BidInfoDisplayArrayList.Add("[Data10]");
               }
               else
               {
                   while (bidRows.IndexOf("<string>") != -1)
                   {
                       Config.BidInfoDisplayArrayList.Add(bidRows.GetXMLTagValue("string"));
                       bidRows = bidRows.Substring(bidRows.IndexOf("</string>") + 1);
                   }
               }


               Config.PoiInfoDisplayArrayList = new List<string>();
               var poiRows = response.GetXMLTagValue("PoiInfoDisplayCustomization");
               // An empty tag gives 40 default tokens: ten fixed fields plus 30 POI user-data
               // labels. Otherwise only the server's strings are used.
               if (string.IsNullOrEmpty(poiRows))
               {
                   Config.PoiInfoDisplayArrayList.Add("[Name]");
                   Config.PoiInfoDisplayArrayList.Add("[Address]");
                   Config.PoiInfoDisplayArrayList.Add("[State]");
                   Config.PoiInfoDisplayArrayList.Add("[Zip]");
                   Config.PoiInfoDisplayArrayList.Add("[Telephone1]");
                   Config.PoiInfoDisplayArrayList.Add("[Telephone2]");
                   Config.PoiInfoDisplayArrayList.Add("[Fax]");
                   Config.PoiInfoDisplayArrayList.Add("[CustomerNumber]");
                   Config.PoiInfoDisplayArrayList.Add("[Email]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiFiles]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData1Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData2Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData3Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData4Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData5Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData6Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData7Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData8Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData9Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData10Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData11Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData12Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData13Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData14Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData15Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData16Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData17Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData18Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData19Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData20Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData21Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData22Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData23Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData24Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData25Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData26Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData27Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData28Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData29Label]");
                   Config.PoiInfoDisplayArrayList.Add("[PoiUserData30Label]");
               }
               else
               {
                   while (poiRows.IndexOf("<string>") != -1)
                   {
                       Config.PoiInfoDisplayArrayList.Add(poiRows.GetXMLTagValue("string"));
                       poiRows = poiRows.Substring(poiRows.IndexOf("</string>") + 1);
                   }
               }

               // Called only after PoiInfoDisplayArrayList is complete, since that list is rebuilt
               // just above.
               Config.BuildPoiColumnsToDisplayInTasksList();

               // Config.AttendanceReportCustomization
               var attendanceReportCustomization = response.GetXMLTagValue("AttendanceReportCustomization");
               // Three nested values from one AttendanceReportCustomization element, each read as
               // plain text, password included.
               Config.AttendanceReportUrl = attendanceReportCustomization.GetXMLTagValue("Url");
               Config.AttendanceReportUserName = attendanceReportCustomization.GetXMLTagValue("UserName");
               Config.AttendanceReportPassword = attendanceReportCustomization.GetXMLTagValue("Password");

               // Config.NavigationCustomization
               Config.NavigateOption = response.GetXMLTagValue("NavigationCustomization").GetXMLTagValue("NavigationOption");

               // Config.MaxSequentialCounterValuesAllowedToCache && Config.CachedSequentialCountersIntervals
               if (!int.TryParse(response.GetXMLTagValue("MaxSequentialCounterValuesAllowedToCache"), out Config.MaxSequentialCounterValuesAllowedToCache))
               {
                   // TryParse already yields 0 on failure; assigning it again makes the fallback
                   // explicit.
                   Config.MaxSequentialCounterValuesAllowedToCache = 0;
               }
               // Zero disables the cache and skips the renewal call. A value of 1 is raised to 2
               // before MyUtils.CheckAndRenewSequentialsCache runs with the repository and the
               // network service.
               if (Config.MaxSequentialCounterValuesAllowedToCache != 0)
               {
                   if (Config.MaxSequentialCounterValuesAllowedToCache == 1)
                   {
                       // The 0 value never been processed on server
                       Config.MaxSequentialCounterValuesAllowedToCache = 2;
                   }
                   MyUtils.CheckAndRenewSequentialsCache(_keyValuePairsRepository, _networkConnectionWrapperService);
               }

               // Rebuilt empty on each parse, and left empty when the root element is absent.
               Config.EntriesMultipleTasksSelectionLimits = new Dictionary<string, int>();
               var arrayRootName = "ArrayOfLimitMultipleTaskSelectionByEntry";
               // The root's opening tag may carry attributes, so the text between the root name
               // and the next '>' is removed first to leave a bare tag. For example,
               // "<ArrayOfLimitMultipleTaskSelectionByEntry a=\"1\">" becomes
               // "<ArrayOfLimitMultipleTaskSelectionByEntry>". The count removed is the offset of
               // that '>' in the substring minus the 40-character name.
               if (response.Contains(arrayRootName))
               {
                   var limitMultipleTaskSelectionsStr = response;
                   limitMultipleTaskSelectionsStr = limitMultipleTaskSelectionsStr.Remove(
                       limitMultipleTaskSelectionsStr.IndexOf(arrayRootName) + arrayRootName.Length,
                       limitMultipleTaskSelectionsStr.Substring(limitMultipleTaskSelectionsStr.IndexOf(arrayRootName)).IndexOf(">") - arrayRootName.Length
                   );
                   // After the strip, the value inside the bare root tag is extracted. An empty
                   // result skips the loop.
                   limitMultipleTaskSelectionsStr = limitMultipleTaskSelectionsStr.GetXMLTagValue(arrayRootName);
                   if (!string.IsNullOrEmpty(limitMultipleTaskSelectionsStr))
                   {
                       var c = 0;
                       var tagSelectionLimit = "LimitMultipleTaskSelectionByEntry";
                       // Each pass reads the first remaining EntryType and Limit, keyed by the raw
                       // entry type text; an unparsable limit becomes 1. The cut here lands after
                       // the full closing tag. A repeated entry type throws on Add.
                       while (limitMultipleTaskSelectionsStr.Contains(tagSelectionLimit))
                       {
                           Config.EntriesMultipleTasksSelectionLimits.Add(
                               limitMultipleTaskSelectionsStr.GetXMLTagValue("EntryType"),
                               int.TryParse(limitMultipleTaskSelectionsStr.GetXMLTagValue("Limit"), out c) ? c : 1
                           );
                           limitMultipleTaskSelectionsStr = limitMultipleTaskSelectionsStr.Substring(limitMultipleTaskSelectionsStr.IndexOf($"</{tagSelectionLimit}>") + $"</{tagSelectionLimit}>".Length);
                       }
                   }
               }

               Config.TasksInitialGroupBy = response.GetXMLTagValue("TasksGroupBy");
               // Spaces are removed and two names are shortened before splitting. For example,
               // "WorkOrderNumber, TaskTypeName" becomes "WorkOrder,TaskType", and the two levels
               // come from MyUtils.GetDataToGroupByLabels("WorkOrder") and ("TaskType").
               Config.TasksInitialGroupBy = Config.TasksInitialGroupBy
                   .Replace(" ", "")
                   .Replace("WorkOrderNumber", "WorkOrder")
                   .Replace("TaskTypeName", "TaskType");
               // Split keeps empty parts, so an empty tag gives one empty element and level 1 is
               // treated as absent.
               var taskGroupByLevels = Config.TasksInitialGroupBy.Split(',', StringSplitOptions.None);
               if (!string.IsNullOrEmpty(taskGroupByLevels[0]))
               {
                   Config.GroupTasksByLevel1 = MyUtils.GetDataToGroupByLabels(taskGroupByLevels[0]);
                   Config.GroupTasksByLevel2 = null;
                   // The second level is read only when it is present and non-empty. Any third
                   // part is ignored.
                   if (taskGroupByLevels.Length > 1 && !string.IsNullOrEmpty(taskGroupByLevels[1]))
                   {
                       Config.GroupTasksByLevel2 = MyUtils.GetDataToGroupByLabels(taskGroupByLevels[1]);
                   }
                   // If both levels resolve to the same value, the grouping collapses to a single
                   // level.
                   if (Config.GroupTasksByLevel1 == Config.GroupTasksByLevel2)
                   {
                       Config.GroupTasksByLevel2 = null;
                   }
               }
               else if (!Config.CheckPermissions2(Permissions2.AllowTaskListGrouping))
               {
                   // With no grouping sent and grouping not permitted, both levels are cleared.
                   // With no grouping sent but grouping allowed, the levels already in memory are
                   // kept.
                   Config.GroupTasksByLevel1 = null;
                   Config.GroupTasksByLevel2 = null;
               }
               // Both levels are persisted after every parse, null included.
               _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_GroupTasksByLevel1, Value = Config.GroupTasksByLevel1 });
               _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_GroupTasksByLevel2, Value = Config.GroupTasksByLevel2 });
               // Runs after the grouping levels and the label lists are final.
               Config.BuildTaskColumnsToDisplayInTasksList();

               var stringCustomization = response.GetXMLTagValue("StringCustomization"); // "StringCustomization"
               if (!string.IsNullOrEmpty(stringCustomization))
               {
                   // An empty or missing tag keeps the previous JSON string instead of clearing
                   // it.
                   Config.StringCustomizationsJsonStr = stringCustomization;
               }
           });
        }

        /// <summary>
        /// Builds the sort key list. An empty input gives the default, Importance is renamed
        /// Priority, Number is appended as the last key, and then every Priority becomes
        /// ResolvePriority. For example, "Importance,DueDate" becomes "Priority,DueDate,Number" and
        /// then "ResolvePriority,DueDate,Number".
        /// </summary>
        private string ParseTasksOrderBy(string tasksOrderBy)
        {
            return ((string.IsNullOrEmpty(tasksOrderBy) ? "Priority,OrderInRoute,DueDate" : tasksOrderBy.Replace("Importance", "Priority")) + ",Number").Replace("Priority", "ResolvePriority");
        }
        /// <summary>
        /// When hidden, every occurrence of the token is removed from TaskInfoDisplayArrayList.
        /// Otherwise data goes into TaskUserDataLabels and TaskUserDataArrayForGroupBy at the same
        /// index. Both lists must therefore already have that slot, which means 0 to 39 for the
        /// lists ParseConfig builds.
        /// </summary>
        private void SetLabelCustomization(bool isHidden, string infoArrayStr, string data, int index)
        {
            if (isHidden)
            {
                Config.TaskInfoDisplayArrayList.RemoveAll(x => x.Equals(infoArrayStr));
            }
            else
            {
                Config.TaskUserDataLabels[index] = data;
                Config.TaskUserDataArrayForGroupBy[index] = data;
            }
        }

    }
}
