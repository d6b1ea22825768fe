/*
 * Drives the screen where the user enters a six-digit SMS code. It verifies the code with the
 * server, picks a provider that can generate connection codes, fetches that code and hands it to
 * the connectToServer callback given at construction. The session id comes from the previous
 * screen and is replaced when GetCode asks for a new SMS for the same number. SignupUser and
 * GetConnectionCode both read the session id and do nothing when it is empty. With several
 * providers, control passes through ServerListPage and a one-shot MessagingCenter subscription
 * before ConnectToSelectedServer runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml.Linq;
using Autofac;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services.Network;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
    class SignupCodePageModel : BasePageModel
    {
        private string phoneNumber;
        private ICommand backCommand;
        private ICommand signupCommand;
        private ICommand getCodeCommand;
        /// <summary>
        /// Six code fields, each set through its own public property; SignupUser joins them in
        /// order 1 to 6 into the code that is sent for verification.
        /// </summary>
        private string codeDigit1;
        private string codeDigit2;
        private string codeDigit3;
        private string codeDigit4;
        private string codeDigit5;
        private string codeDigit6;
        /// <summary>
        /// Backing value for _isWaiting; it is true while a code verification request is in
        /// progress.
        /// </summary>
        private bool isWaiting;

        private INavigation _navigation;

        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;

        /// <summary>
        /// Server session from VerifyMobile. The constructor sets it, and each successful GetCode
        /// replaces it, so a resent SMS code is verified against the newest session.
        /// </summary>
        private string _sessionId;

        public string PhoneNumber
        {
            get { return phoneNumber; }
            private set
            {
                // The ordinal comparison skips the change notification when the same text is
                // assigned again; every other setter in this class uses the same guard.
                if (string.Equals(phoneNumber, value, StringComparison.Ordinal))
                    return;

                phoneNumber = value;
                OnPropertyChanged();
            }
        }

        public ICommand BackCommand
        {
            get { return backCommand; }
            private set
            {
                if (Equals(backCommand, value))
                    return;

                backCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand SignupCommand
        {
            get { return signupCommand; }
            private set
            {
                if (Equals(signupCommand, value))
                    return;

                signupCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand GetCodeCommand
        {
            get { return getCodeCommand; }
            private set
            {
                if (Equals(getCodeCommand, value))
                    return;

                getCodeCommand = value;
                OnPropertyChanged();
            }
        }

        public string CodeDigit1
        {
            get { return codeDigit1; }
            set
            {
                if (string.Equals(codeDigit1, value, StringComparison.Ordinal))
                    return;

                codeDigit1 = value;
                OnPropertyChanged();
            }
        }

        public string CodeDigit2
        {
            get { return codeDigit2; }
            set
            {
                if (string.Equals(codeDigit2, value, StringComparison.Ordinal))
                    return;

                codeDigit2 = value;
                OnPropertyChanged();
            }
        }

        public string CodeDigit3
        {
            get { return codeDigit3; }
            set
            {
                if (string.Equals(codeDigit3, value, StringComparison.Ordinal))
                    return;

                codeDigit3 = value;
                OnPropertyChanged();
            }
        }

        public string CodeDigit4
        {
            get { return codeDigit4; }
            set
            {
                if (string.Equals(codeDigit4, value, StringComparison.Ordinal))
                    return;

                codeDigit4 = value;
                OnPropertyChanged();
            }
        }

        public string CodeDigit5
        {
            get { return codeDigit5; }
            set
            {
                if (string.Equals(codeDigit5, value, StringComparison.Ordinal))
                    return;

                codeDigit5 = value;
                OnPropertyChanged();
            }
        }

        public string CodeDigit6
        {
            get { return codeDigit6; }
            set
            {
                if (string.Equals(codeDigit6, value, StringComparison.Ordinal))
                    return;

                codeDigit6 = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Public despite the underscore. Setting it makes both network commands re-check
        /// CanExecute, and their predicates read this value, so buttons bound to them disable
        /// during verification and enable again afterwards.
        /// </summary>
        public bool _isWaiting
        {
            get { return isWaiting; }
            private set
            {
                if (isWaiting == value)
                    return;

                isWaiting = value;
                OnPropertyChanged();
                (SignupCommand as Command)?.ChangeCanExecute();
                (GetCodeCommand as Command)?.ChangeCanExecute();
            }
        }

        /// <summary>
        /// The network service is resolved from the global Autofac container. connectToServer is
        /// not stored in a field; only the closures built in InitCommands capture it.
        /// </summary>
        public SignupCodePageModel(INavigation navigation, string sessionId, string phoneNumber, Action<string> connectToServer)
        {
            _networkConnectionWrapperService = EldaVio.Globals.IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();

            _navigation = navigation;
            _sessionId = sessionId;
            // Assigned through the setter so bindings get a change notification; GetCode later
            // strips this number and resends it.
            PhoneNumber = phoneNumber;

            InitCommands(connectToServer);
        }

        /// <summary>
        /// BackCommand runs only when the base class allows popping the page; the other two
        /// commands share the !_isWaiting predicate, which the _isWaiting setter refreshes.
        /// </summary>
        private void InitCommands(Action<string> connectToServer)
        {
            BackCommand = new Command(async () =>
            {
                await NavigationPopModalAsync(_navigation);
            }, () => CanPopPage());

            // The lambda calls an async void method, so Execute returns before the network call
            // finishes.
            SignupCommand = new Command(() => {
                SignupUser(connectToServer);
            }, () => !_isWaiting);

            GetCodeCommand = new Command(() => {
                GetCode();
            }, () => !_isWaiting);
        }

        /// <summary>
        /// Verifies the entered code, then decides which provider to connect to. Nothing happens
        /// without a session id, or when all six digits are empty or null.
        /// </summary>
        private async void SignupUser(Action<string> connectToServer)
        {
            if (!string.IsNullOrEmpty(_sessionId))
            {
                // Concatenating null strings gives empty text, so digits that were never typed
                // drop out: "1", "2", "3" followed by three nulls gives "123", and that is still
                // sent.
                var code = CodeDigit1 + CodeDigit2 + CodeDigit3 + CodeDigit4 + CodeDigit5 + CodeDigit6;

                if (!string.IsNullOrEmpty(code))
                {
                    // Set before the await so both commands disable; it is cleared after both the
                    // OK branch and the error branch.
                    _isWaiting = true;

                    Logger.GetLogger().Information("Will verify code");

                    var result = await _networkConnectionWrapperService.VerifyCode(_sessionId, code);

                    // Only the ResultCode tag is read at first; the full XDocument parse happens
                    // only for an OK response.
                    var resultCode = MyUtils.GetXMLTagValue(result, "ResultCode");

                    if (resultCode.Equals("OK"))
                    {
                        var xmlResult = XDocument.Parse(result);
                        // Descendants("ProviderName") matches only elements without a namespace,
                        // so this step runs before that lookup.
                        xmlResult.StripNamespace();

                        var providerNames = new List<ProviderName>();
                        // Used only for the log line, where the set drops repeated id:name pairs;
                        // providerNames itself can still hold duplicates.
                        var providerNamesDescription = new HashSet<string>();

                        foreach (var element in xmlResult.Descendants("ProviderName"))
                        {
                            // A missing or non-numeric Id becomes -1, and the element is then
                            // skipped. For example, Id "7", Name "North" and flag "true" give
                            // provider 7 and the log entry "7:North".
                            int id = int.TryParse(element.ElementValueOrEmptyString("Id"), out int id1) ? id1 : -1;
                            string name = element.ElementValueOrEmptyString("Name");
                            // bool.Parse accepts only true or false, ignoring case and surrounding
                            // whitespace, and throws on any other text.
                            bool supportsConnectionCodeGeneration = bool.Parse(element.ElementValueOrEmptyString("SupportsConnectionCodeGeneration"));

                            // Providers that cannot generate connection codes are dropped, because
                            // the next step asks the chosen provider for such a code.
                            if (supportsConnectionCodeGeneration && id != -1 && !string.IsNullOrEmpty(name))
                            {                                
                                providerNames.Add(new ProviderName(id, name, supportsConnectionCodeGeneration));

                                providerNamesDescription.Add($"{id}:{name}");
                            }
                        }

                        // No usable provider ends in a generic error alert, exactly one connects
                        // directly, and more than one lets the user choose.
                        if (providerNames.Count > 0)
                        {
                            Logger.GetLogger().Information("Servers available to connection are {ServerNames}", string.Join(",", providerNamesDescription));

                            if (providerNames.Count > 1)
                            {
                                Logger.GetLogger().Information("Subscribing Message_AfterServerSelected");
                                // Subscribed before ServerListPage is pushed, so its reply is not
                                // missed; the message sender must be a Tuple<int, string> of
                                // provider id and name. The handler unsubscribes first, so only
                                // one selection is acted on.
                                MessagingCenter.Subscribe<Tuple<int, string>>(this, Messages.Message_AfterServerSelected, async (item) =>
                                {
                                    Logger.GetLogger().Information("Unsubscribing Message_AfterServerSelected");
                                    MessagingCenter.Unsubscribe<Tuple<int, string>>(this, Messages.Message_AfterServerSelected);

                                    // An empty name counts as no selection, and no connection is
                                    // attempted.
                                    if (!string.IsNullOrEmpty(item.Item2))
                                    {
                                        await ConnectToSelectedServer(item.Item1, item.Item2, connectToServer);
                                    }
                                });

                                // Once this push returns, the method goes on to clear _isWaiting;
                                // the connection itself happens later, in the message handler.
                                await _navigation.PushModalAsyncSingle(new ServerListPage(providerNames), false);
                            }
                            else
                            {
                                await ConnectToSelectedServer(providerNames[0].Id, providerNames[0].Name, connectToServer);
                            }
                        }
                        else
                        {
                            await MyUtils.AlertAsync(Strings.UnknownErrorHasOccurred, Strings.ErrorOccurred);
                        }
                    }
                    else
                    {
                        Logger.GetLogger().Warning("Error while verifying code informed by user. {ResultCode}", resultCode);

                        string messageByResultCode;

                        // Known failure codes map to specific messages; any other code falls back
                        // to the unknown-error text.
                        if (resultCode.Equals("CodeIsInvalid"))
                        {
                            messageByResultCode = Strings.CodeIsInvalid;
                        }
                        else if (resultCode.Equals("CodeExpired"))
                        {
                            messageByResultCode = Strings.CodeExpired;
                        }
                        else if (resultCode.Equals("NumberOfRequestsExceeded"))
                        {
                            messageByResultCode = Strings.NumberOfRequestsExceeded;
                        }
                        else
                        {
                            messageByResultCode = Strings.UnknownErrorHasOccurred;
                        }

                        await MyUtils.AlertAsync(messageByResultCode, Strings.ErrorOccurred);
                    }

                    _isWaiting = false;
                }
            }
        }

        /// <summary>
        /// Calls connectToServer only when a connection code came back; GetConnectionCode has
        /// already alerted the user about any error.
        /// </summary>
        private async Task ConnectToSelectedServer(int selectedServerId, string serverName, Action<string> connectToServer)
        {
            var connectionCode = await GetConnectionCode(selectedServerId, serverName);

            if (!string.IsNullOrEmpty(connectionCode))
            {
                connectToServer(connectionCode);
            }
        }

        /// <summary>
        /// Returns null when there is no session id, or when the server answers with anything other
        /// than OK; in the second case the user is alerted first.
        /// </summary>
        private async Task<string> GetConnectionCode(int providerId, string serverName)
        {
            string connectionCode = null;

            if (!string.IsNullOrEmpty(_sessionId))
            {
                Logger.GetLogger().Information("Will get connection code by session id {SessionId} at server {ServerName}", _sessionId, serverName);

                var result = await _networkConnectionWrapperService.GenerateConnectionCode(_sessionId, providerId);

                var resultCode = MyUtils.GetXMLTagValue(result, "ResultCode");

                if (resultCode.Equals("OK"))
                {
                    connectionCode = MyUtils.GetXMLTagValue(result, "ConnectionCode");

                    Logger.GetLogger().Information("Got connection code");
                }
                else
                {
                    Logger.GetLogger().Warning("Error while getting connection code by session id {SessionId} at server {ServerName}:{ResultCode}", _sessionId, serverName, resultCode);

                    string messageByResultCode;

                    // Unlike verification, there is no CodeIsInvalid case here; unmatched codes
                    // show the unable-to-get-connection-code message.
                    if (resultCode.Equals("CodeExpired"))
                    {
                        messageByResultCode = Strings.CodeExpired;
                    }
                    else if (resultCode.Equals("NumberOfRequestsExceeded"))
                    {
                        messageByResultCode = Strings.NumberOfRequestsExceeded;
                    }
                    else
                    {
                        messageByResultCode = Strings.UnableToGetConnectionCode;
                    }

                    await MyUtils.AlertAsync(messageByResultCode, Strings.ErrorOccurred);
                }
            }

            return connectionCode;
        }

        /// <summary>
        /// Requests a new SMS for this page's number. On OK the returned SessionId replaces
        /// _sessionId, so the next SignupUser verifies against it; this method does not touch
        /// _isWaiting.
        /// </summary>
        private async void GetCode()
        {
            // Removes the dashes and the plus sign: "+44-20-7946-0000" becomes "442079460000", the
            // same string SignupPageModel sends for area code 44 and number 20-7946-0000.
            var phoneNumber = PhoneNumber.Replace("-", "").Replace("+", "");

            var result = await _networkConnectionWrapperService.VerifyMobile(phoneNumber);

            var resultCode = MyUtils.GetXMLTagValue(result, "ResultCode");

            if (resultCode.Equals("OK"))
            {
                _sessionId = MyUtils.GetXMLTagValue(result, "SessionId");

                await MyUtils.AlertAsync(Strings.SMSSent, Strings.Attention);
            }
            else
            {
                Logger.GetLogger().Warning("Error while getting verification code to phone {PhoneNumber}:{ResultCode}", phoneNumber, resultCode);

                string messageByResultCode;

                // Known failure codes map to specific messages; anything else shows the
                // unknown-error text.
                if (resultCode.Equals("MobileNumberNotFound"))
                {
                    messageByResultCode = Strings.MobileNumberNotFound;
                }
                else if (resultCode.Equals("NumberOfRequestsExceeded"))
                {
                    messageByResultCode = Strings.NumberOfRequestsExceeded;
                }
                else
                {
                    messageByResultCode = Strings.UnknownErrorHasOccurred;
                }

                await MyUtils.AlertAsync(messageByResultCode, Strings.ErrorOccurred);
            }
        }
    }
}
