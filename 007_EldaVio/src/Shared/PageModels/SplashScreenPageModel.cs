/*
 * Runs the start-up screen: it copies saved settings from the key-value store into the static
 * Config, shows the provider's logo and name, and then connects to the server. The constructor
 * either only asks for login, or starts LoadPersistenceAndConnectToServerAsync and keeps its task
 * in Init. ConnectToServerAsync is the hub. With no provider, or with a saved invitation number,
 * it goes through the registration pages, which register the device and then call back into
 * ConnectToServerAsync. Otherwise it refreshes the provider URLs and the server protocol, fetches
 * the config, and turns the result into the next step. All modal pages go on the INavigation given
 * to the constructor and report back through TaskCompletionSource objects or callbacks.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Models;
using EldaVio.Pages;
using EldaVio.Services;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;
using Serilog;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Xamarin.Forms;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;

namespace EldaVio.Shared.PageModels
{
    public class SplashScreenPageModel : BasePageModel, IAsyncInitialization
	{
		#region Fields
		string providerNameAndCompanyName;
		ImageSource logo;
		/// <summary>
		/// These three flags are reset at the start of each server attempt in ConnectToServerAsync,
		/// set by its catch blocks, and read only by the checks that follow in the same call.
		/// </summary>
		bool UniqueIDNotRecognized;
		bool IsLoginNeeded;   // if there is no connection with the server, need to login
		bool IsAllowWorkingInOfflineMode;
		private readonly IConfigService _configService;
		private readonly IChatService chatService;
		private readonly IServerProtocolService _serverProtocolService;
		private readonly IKeyValuePairsRepository _keyValuePairsRepository;
		private readonly IOutboxService _outboxService;
		readonly IProvidersService _providersService;
		private readonly bool _alreadySentSMS;
		/// <summary>
		/// The invitation number typed by the user or passed back from the sign-in and sign-up
		/// pages. It is cleared when the server does not recognise the unique ID.
		/// </summary>
		private string _invitationNumber;
		/// <summary>
		/// Read from the store in LoadPersistence. While it is non-empty, ConnectToServerAsync goes
		/// to registration, so it is cleared in memory and in the store once registration succeeds.
		/// </summary>
		private string _invitationNumberFromConfigFile;
		private readonly INavigation _navigation;

		Task init;

		#endregion

		#region Properties

		public string ProviderNameAndCompanyName
		{
			get => providerNameAndCompanyName;
			set
			{
				// A value that differs only in letter case is ignored, so the old text stays and
				// no change is raised.
				if (string.Equals(providerNameAndCompanyName, value, StringComparison.CurrentCultureIgnoreCase))
					return;
				providerNameAndCompanyName = value;
				OnPropertyChanged();
			}
		}

		public ImageSource Logo
		{
			get => logo;
			set
			{
				if (Equals(logo, value))
					return;
				logo = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Holds the task of LoadPersistenceAndConnectToServerAsync; it stays null when the
		/// constructor takes the login branch.
		/// </summary>
		public Task Init
		{
			get => init;
			private set
			{
				if (Equals(init, value))
					return;
				init = value;
				OnPropertyChanged();
			}
		}
		#endregion

		/// <summary>
		/// Services come from the global container, not from parameters. With loginNeeded, only the
		/// login message is sent: nothing is loaded from the store and no connection is started.
		/// requiredOpenChat opens the chat whichever branch runs.
		/// </summary>
		public SplashScreenPageModel(INavigation navigation, bool alreadySentSMS, bool loginNeeded = false, bool requiredOpenChat = false)
		{
			_navigation = navigation;
			_outboxService = IOCContainer.Container.Resolve<IOutboxService>();
			_configService = IOCContainer.Container.Resolve<IConfigService>();
			chatService = IOCContainer.Container.Resolve<IChatService>();
			_providersService = IOCContainer.Container.Resolve<IProvidersService>();
			_serverProtocolService = IOCContainer.Container.Resolve<IServerProtocolService>();
			_keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();


			this._alreadySentSMS = alreadySentSMS;

			if (loginNeeded)
			{
				AskForLogin();
			}
			else
				Init = LoadPersistenceAndConnectToServerAsync();

			if (requiredOpenChat)
			{
				Logger.GetLogger().Information("Open Chat From MAIN MENU Page - After Push Notifications");
				MyUtils.OpenChat();
			}
		}

		/// <summary>
		/// LoadPersistence runs first and synchronously, so Config is filled before the server work
		/// starts. The crash report and the connection are started as separate tasks that are not
		/// awaited here, so Init completes once persistence is loaded.
		/// </summary>
		private async Task LoadPersistenceAndConnectToServerAsync()
		{
            LoadPersistence();
			 Task.Factory.StartNew(async () =>
			 {
			     await SendCrashedInLastSessionAsync();
			 });
			 Task.Factory.StartNew(async () =>
			 {
				await ConnectToServerAsync();
			 });
		}

		/// <summary>
		/// The crash report is fetched before the check, and its stack trace is logged only when
		/// the previous session crashed.
		/// </summary>
		private async Task SendCrashedInLastSessionAsync()
		{

			// Get last session crash report.
			var error = await Microsoft.AppCenter.Crashes.Crashes.GetLastSessionCrashReportAsync();
			// Did the app crash in last session?

			if (await Microsoft.AppCenter.Crashes.Crashes.HasCrashedInLastSessionAsync())
			{
				Logger.GetLogger().Error(new Exception(error.StackTrace), "Crashed occurred in last session");
			}
		}
		/// <summary>
		/// Each setting is read by its key. Text values are copied as they are, while numbers,
		/// enums and booleans go through TryParse, so a missing or unparsable value (null included)
		/// falls back to the default written after the colon.
		/// </summary>
		private void LoadPersistence()
		{
			Config.ConfigData = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_Config));
			Config.LastLoginEmployeeNumber = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_LastEmployeeNumber));

			Config.LastLoginEmployeePassword = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_LastEmployeePassword));
			Config.CompanyName = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_CompanyName));
			Config.EmployeeName = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_EmployeeName));
			Config.CompanySystemModules = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_CompanySystemModules));
             _invitationNumberFromConfigFile = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_InvitationNumber));
            
			Config.LastVersion = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_LastVersion));

			// Config.UniqueID is replaced only by a non-empty stored value; otherwise it keeps the
			// value it already had.
			var id = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_UniqueID));
			if (!string.IsNullOrEmpty(id))
			{
				Config.UniqueID = id;
			}

			// The provider is rebuilt only when a primary URL is stored. Without one,
			// Config.Provider is left as it is and the default logo is shown.
			var providerURL = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_ProviderURL));
			
			if (!string.IsNullOrEmpty(providerURL))
			{
				var providerName = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_ProviderName));
				var providerURL2 = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_ProviderURL2));
				var providerSendSMSNumber = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_ProviderSendSMSNumber));

				var providerLogo = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_ProviderLogo));
				Config.Provider = new Provider(providerName, providerSendSMSNumber, providerURL, providerURL2, null, null, null, providerLogo, false,false);

				// A missing refresh time becomes 0, so the next CheckNeedToRefreshURLsAsync sees
				// it as older than 30 days and downloads the URLs again.
				var lastTimeProviderRefreshed = long.TryParse(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_ProviderLastTimeRefreshURLs)), out var t) ? t : 0;
				Config.Provider.SetLastTimeRefreshProviderURLs(lastTimeProviderRefreshed);
				SetLogoAndProviderName();
			}
			else
			{
				Logo = ImageSource.FromFile(StyleKit.Icons.EldaVioLogo1);
			}
			// These defaults apply when the key is missing or does not parse: protocol 13,
			// transaction id and times 0, device filter 60.
			Config.ServerProtocol = int.TryParse(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_ServerProtocol)), out int t3) ? t3 : 13;
            Config.LastTransactionID = long.TryParse(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_LastTransactionID)), out long t1) ? t1 : 0;
			
			Config.LastTimeTransactionsUpdated = long.TryParse(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_LastTimeTransactionsUpdated)), out long t5) ? t5 : 0;
			Config.LastTimeTransactionsUpdatedDay = long.TryParse(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_LastTimeTransactionsUpdatedDay)), out long t7) ? t7 : 0;
            
			Config.FilterTasksByDateParameter = Enum.TryParse<FilterTasksByDate>(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_FilterTasksByDateParameter)), out FilterTasksByDate t2) ? t2 : FilterTasksByDate.Today;
			Config.FilterTasksByStatusParameter = Enum.TryParse<TaskStatus>(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_FilterTasksByStatusParameter)), out TaskStatus st2) ? st2 : TaskStatus.PendingApproval;
			Config.FilterActiveDevicesByTimeParameter = int.TryParse(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_FilterActiveDevicesByTimeParameter)), out int t4) ? t4 : 60;

			Config.GroupTasksByLevel1 = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_GroupTasksByLevel1));
			Config.GroupTasksByLevel2 = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_GroupTasksByLevel2));

			Config.LastAttendanceEntry = Enum.TryParse<EntryType>(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_LastAttendanceEntry)), out EntryType t4a) ? t4a : EntryType.None;
            Config.LastStartupScreenType = Enum.TryParse<StartupScreenType>(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_LastStartupScreenType)), out StartupScreenType t4b) ? t4b : StartupScreenType.MainMenuPage;
			Config.LastPoiSearchPageSelectedTypes = Enum.TryParse<PoiType>(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_LastPoiSearchPageSelectedTypes)), out PoiType t4c) ? t4c : PoiType.Client;

			Config.IsWarningBeforeSendingTaskOn = bool.TryParse(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_IsWarningBeforeSendingTaskOn)), out bool t4d) ? t4d : false;
            Config.IsWarningBeforeSendingFormOn = bool.TryParse(_keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(DataModels.DatabaseTables.KeyValuePair.Key_IsWarningBeforeSendingFormOn)), out bool t4e) ? t4e : false;

        }

		/// <summary>
		/// Needs a non-null Config.Provider; only the provider branch of ConnectToServerAsync calls
		/// it. A null LastVersion is replaced by an empty string so that the Equals call below
		/// cannot throw on it.
		/// </summary>
		private async Task CheckNeedToRefreshURLsAsync()
		{
			if (Config.LastVersion == null)
				Config.LastVersion = "";
			// The limit is 1000*60*60*24*30 = 2,592,000,000 ms, that is 30 days. URLs are
			// refreshed when they are older than that or when the stored version differs from the
			// running one. For example, a stored refresh time of 0 always passes.
			if (MyUtils.CurrentUTCTimeInMillisFromEpoch - Config.Provider.LastTimeRefreshURLs > 1000L * 60 * 60 * 24 * 30 || !Config.LastVersion.Equals(Config.Version))
				await DownloadAndParseProviderURLsAsync();
		}


		private async Task DownloadAndParseProviderURLsAsync()
		{
			Logger.GetLogger().Information("DownloadAndParseProviderURLsAsync: OLD URL: {URL}, {URL2}",Config.Provider.URL,Config.Provider.URL2);
			// The result is read as two entries: index 0 is applied as the primary URL and index 1
			// as the second URL.
			var newURLs = await _providersService.GetURLsByProviderNameAsync(Config.Provider.Name);
			if (newURLs == null)
				return;
			// Two empty URLs are only logged; they are still applied and saved below.
			if (string.IsNullOrEmpty(newURLs[0]) && string.IsNullOrEmpty(newURLs[1]))
			{
				Logger.GetLogger().Information("Both URLs are empty for provider: {ProviferName}", Config.Provider.Name);
			}
			// The refresh time and version are saved only after the download returns. No answer
			// from the providers service (null above) leaves the old values, so the refresh is
			// tried again next time.
			Config.Provider.SetUrls(newURLs[0], newURLs[1]);
			Logger.GetLogger().Information("DownloadAndParseProviderURLsAsync: NEW URL: {URL}, {URL2}", Config.Provider.URL, Config.Provider.URL2);
			Config.Provider.SetLastTimeRefreshProviderURLs(MyUtils.CurrentUTCTimeInMillisFromEpoch);
			SaveProviderToDB(Config.Provider);
			_keyValuePairsRepository.InsertOrReplace(new DataModels.DatabaseTables.KeyValuePair() { Key = DataModels.DatabaseTables.KeyValuePair.Key_LastVersion, Value = Config.Version });
		}

		

		/// <summary>
		/// employeeNumberAndPassword is passed only to GetConfigAsync; the calls this class makes
		/// back into this method pass none. Each branch ends by showing a page, sending a message,
		/// or calling this method again.
		/// </summary>
		public async Task ConnectToServerAsync(Tuple<string, string> employeeNumberAndPassword = null)
		{
            
            // A saved invitation number takes this path even when a provider exists, so
            // registration runs before any config request.
            if (Config.Provider == null || !string.IsNullOrEmpty(_invitationNumberFromConfigFile))
			{
                Logger.GetLogger().Information("Will ask for login with Config.Provider {ConfigProvider} and _invitationNumberFromConfigFile {InvitationNumberFromConfigFile}", Config.Provider, _invitationNumberFromConfigFile);
                await AskForInvitationNumber();
            }
			else
			{
				await CheckNeedToRefreshURLsAsync();

				// The order matters: URLs first so the protocol request can reach the right
				// server, then the protocol, because the chat check below reads
				// Config.ServerProtocol.
				await _serverProtocolService.GetAndSetServerProtocolAsync();
				try
				{
					UniqueIDNotRecognized = false;
					IsLoginNeeded = false;
					// Offline work is allowed by default; only AllowWorkingInOfflineModeException
					// turns it off for this attempt.
					IsAllowWorkingInOfflineMode = true;
					await _configService.GetConfigAsync(employeeNumberAndPassword);
			
					// Chat settings are fetched only at protocol 30 or above and when
					// authenticated; in every other case chat is turned off globally.
					if(Config.ServerProtocol>=30 && Config.Authenticated)
						await chatService.GetChatSettings();
					else
					{
						EldaVio.Globals.ChatSettings.Enabled = false;
						Logger.GetLogger().Information("Trying to Get chat settings - the server doese not support chat, or there is not authentication");
					}
				}
				catch (UniqueIDNotRecognizedException)
				{
					Logger.GetLogger().Error("UniqueIDNotRecognizedException {UniqueId}", Config.UniqueID);
					UniqueIDNotRecognized = true;
				}
				catch (LoginNeededException)
				{
					Logger.GetLogger().Error("LoginNeededException {UniqueId}", Config.UniqueID);
					IsLoginNeeded = true;
				}
				catch (SuspendedEmployeeException)
				{
					await MyUtils.AlertAsync(Strings.SuspendedEmployee);
					// The app's main window is closed after this alert, and the result checks
					// below are skipped.
					Process.GetCurrentProcess().CloseMainWindow();
					return;
				}
				catch (AllowWorkingInOfflineModeException)
				{
					IsAllowWorkingInOfflineMode = false;
				}
				
				// Only one catch can run per attempt, so at most one flag differs from its reset
				// value. With none set, Config.Authenticated chooses between the authentication
				// page and leaving the splash screen.
				if (UniqueIDNotRecognized)
				{
					// Clearing the provider and the typed number sends AskForInvitationNumber down
					// its first branch, the welcome page.
					Config.Provider = null;
					_invitationNumber = null;
					await AskForInvitationNumber();
				}
				else if (!IsAllowWorkingInOfflineMode)
				{
					NotAllowWorkingInOfflineMode();
				}
				else if (IsLoginNeeded)
				{
					AskForLogin();
				}
				else if (!Config.Authenticated)
				{
					Logger.GetLogger().Information("SplashScreenPageModel - Config.Authenticated = {Auth}", Config.Authenticated);
					// Whatever the page returns, the whole connection runs again, and its result
					// is read afresh.
					if (await ShowAuthenticationPage())
						Config.Authenticated = true;
					await ConnectToServerAsync();
				}
				else
				{
					 // The end-of-splash message is sent from a thread-pool thread, and this
					 // method waits until it has been sent.
					 await Task.Run(() => {
						MessagingCenter.Send(this, Messages.AfterSplashSplashScreen);
					});
				}
			}
		}


		/// <summary>
		/// Shows the alert on the main thread, then drops the provider and reconnects, which starts
		/// the welcome and sign-in flow again.
		/// </summary>
		public void DeviceNotRecognizedOnServer()
		{
			BeginInvokeOnMainThread(async () =>
			{
				await MyUtils.AlertAsync(Strings.DeviceNotRecognizedOnServer, Strings.Attention);
				Config.Provider = null;
				await ConnectToServerAsync();
			});
		}

		/// <summary>
		/// After the alert the connection is tried again, so this repeats for as long as the server
		/// refuses offline work.
		/// </summary>
		public  void NotAllowWorkingInOfflineMode()
		{
			
			BeginInvokeOnMainThread(async () =>
			{
				await MyUtils.AlertAsync(Strings.NotAllowWorkingInOfflineMode, Strings.Attention);
				await ConnectToServerAsync();
			});
		}
		/// <summary>
		/// Only posts the message on the main thread; whoever receives Message_DisplayLogin shows
		/// the login.
		/// </summary>
		public  void AskForLogin()
		{
			
			BeginInvokeOnMainThread(() =>
			{
				MessagingCenter.Send(this, Messages.Message_DisplayLogin);
			});
		}


		#region ShowInvitationPage

		/// <summary>
		/// Picks one of three routes: the welcome page when there is no provider; the user-name
		/// page when no invitation number is known; otherwise registration with the known number.
		/// </summary>
		private async Task AskForInvitationNumber()
        {
			Config.IsNeedToDisplayLocationAlwaysPermission = true;

			if (Config.Provider == null)
			{
				SignInUser();
			}
            else if (string.IsNullOrEmpty(_invitationNumber) && string.IsNullOrEmpty(_invitationNumberFromConfigFile))          // From Invitation Page
            {

                // Only the second item of the result is used, as the invitation number. A null
                // result or an empty number leads to DeviceNotRecognizedOnServer.
                var userNameAndPassword = await GetUserNameAndPassword();

                if (userNameAndPassword != null)
                {
                    try
                    {
                        _invitationNumber = userNameAndPassword.Item2;
                        if (!string.IsNullOrEmpty(_invitationNumber))
                        {
                            await _configService.RegisterWithInvitationNumber(_invitationNumber);

							await ConnectToServerAsync();
                        }
                        else
                        {
                            DeviceNotRecognizedOnServer();
                        }
                    }
                    catch (UniqueIDNotRecognizedException)
                    {
                        DeviceNotRecognizedOnServer();
                    }
                }
                else
                    DeviceNotRecognizedOnServer();
            }
			else           // From Config File
			{
				try
				{
					// A typed invitation number takes precedence over the one from the config
					// file.
					await _configService.RegisterWithInvitationNumber(string.IsNullOrEmpty(_invitationNumber)? _invitationNumberFromConfigFile : _invitationNumber);

					// Clearing the number both in memory and in the store keeps the following
					// ConnectToServerAsync from going back to registration.
					_invitationNumberFromConfigFile = null;
                    _keyValuePairsRepository.InsertOrReplace(new DataModels.DatabaseTables.KeyValuePair() { Key = DataModels.DatabaseTables.KeyValuePair.Key_InvitationNumber, Value = null });


                    await ConnectToServerAsync();

				}
				catch (UniqueIDNotRecognizedException)
				{
					DeviceNotRecognizedOnServer();
				}
			}
		}

		/// <summary>
		/// The page gets the completion source by reference and completes it with the user's
		/// answer; the returned task finishes only then.
		/// </summary>
		private Task<bool> ShowAuthenticationPage()
		{
			var taskCompletionSource = new TaskCompletionSource<bool>();
			if (_navigation != null)
			{
				Logger.GetLogger().Debug("PushModalAsync of AuthenticationPage");
			}
			_navigation?.PushModalAsync(new AuthenticationPage(ref taskCompletionSource));
			return taskCompletionSource.Task;
		}

		/// <summary>
		/// Writes the six provider values under the keys LoadPersistence reads, so the next start
		/// rebuilds the same provider. The refresh time is stored as a decimal string and read back
		/// with long.TryParse.
		/// </summary>
		void SaveProviderToDB(Provider provider)
		{
			_keyValuePairsRepository.InsertOrReplace(new KeyValuePair() { Key = KeyValuePair.Key_ProviderName, Value = provider.Name });
			_keyValuePairsRepository.InsertOrReplace(new KeyValuePair() { Key = KeyValuePair.Key_ProviderSendSMSNumber, Value = provider.SendSMSNumber });
			_keyValuePairsRepository.InsertOrReplace(new KeyValuePair() { Key = KeyValuePair.Key_ProviderURL, Value = provider.URL });
			_keyValuePairsRepository.InsertOrReplace(new KeyValuePair() { Key = KeyValuePair.Key_ProviderURL2, Value = provider.URL2 });
			_keyValuePairsRepository.InsertOrReplace(new KeyValuePair() { Key = KeyValuePair.Key_ProviderLogo, Value = provider.LogoImage });
			_keyValuePairsRepository.InsertOrReplace(new KeyValuePair() { Key = KeyValuePair.Key_ProviderLastTimeRefreshURLs, Value = provider.LastTimeRefreshURLs.ToString() });
		}

		public void SetLogoAndProviderName()
		{
			try
			{
				// With provider name "P" and company "C" the text is "P - C"; with no company name
				// it is just "P", or empty when the provider name is null.
				ProviderNameAndCompanyName = string.IsNullOrEmpty(Config.CompanyName)? Config.Provider.Name ?? "" : Config.Provider.Name + " - " + Config.CompanyName;
				var providerLogoBytes = MyUtils.Base64Decode(Config.Provider.LogoImage);
				// A null decoding result gives the bundled logo file. FromStream gets a factory
				// that makes a new MemoryStream over the bytes each time it is called.
				Logo = providerLogoBytes != null ? ImageSource.FromStream(()=>new MemoryStream( providerLogoBytes)) : ImageSource.FromFile(StyleKit.Icons.EldaVioLogo1);
			}
			catch (Exception)
			{
				// Any exception above, such as an undecodable logo, shows the bundled logo loaded
				// as a resource instead.
				Logo = ImageSource.FromResource(StyleKit.Icons.EldaVioLogo1);
			}
		}
		

		private void SignInUser()
		{
			// A device without a provider first chooses between signing in and signing up.
			_navigation.PushModalAsyncSingle(new WelcomePage(async signinType =>
			{
				// The welcome page is removed, without animation, before the next page is pushed.
				await _navigation.PopModalAsync(false);
				if (signinType == EldaVio.PageModels.WelcomePageModel.SigninType.SignUp)
					SignUp();
				else
					SignIn();
			}), false);
		}
		

		/// <summary>
		/// The page completes the returned task; SignIn and AskForInvitationNumber treat a null
		/// result as no entry.
		/// </summary>
		Task<Tuple<string, string>> GetUserNameAndPassword()
		{
			var taskCompletionSource = new TaskCompletionSource<Tuple<string, string>>();

			var userNameAndPasswordPageX1 = new UserNameAndPasswordPageX1(Logo, ref taskCompletionSource);
			_navigation.PushModalAsyncSingle(userNameAndPasswordPageX1, false);

			return taskCompletionSource.Task;
		}

		/// <summary>
		/// No entry switches to the sign-up page on the main thread; an entry uses its second item
		/// as the invitation number.
		/// </summary>
		private async void SignIn()
		{
			var userNameAndPassword = await GetUserNameAndPassword();
			if (userNameAndPassword != null)
			{
				ConnectToServer(userNameAndPassword.Item2);
			}
			else
			{
				BeginInvokeOnMainThread(() => {
					SignUp();
				});
			}
		}


		private void SignUp()
		{
			// The sign-up page calls ConnectToServer with the invitation number it obtains.
			_navigation.PushModalAsync(new SignupPage(ConnectToServer));
		}

		/// <summary>
		/// The first four characters of the invitation number select the provider: "12345678" looks
		/// up "1234", while "123" is used whole. Any failure ends in DeviceNotRecognizedOnServer,
		/// which restarts the flow.
		/// </summary>
		private async void ConnectToServer(string invitationNumber)
		{
			_invitationNumber = invitationNumber;

			if (!string.IsNullOrEmpty(_invitationNumber))
			{
				var provider = await _providersService.GetProviderAsync(_invitationNumber.Length > 4 ? _invitationNumber.Substring(0, 4) : _invitationNumber);

				if (provider != null)
				{
					// Modal pages are popped until one is left on the stack, before the provider
					// is set.
					while (_navigation.ModalStack.Count > 1)
						await MyUtils.NavigationPopModalAsync(_navigation);
					Config.Provider = provider;
					// The provider is saved before registration, so it is stored even if
					// registration then throws.
					SaveProviderToDB(provider);
					try
					{
						await _configService.RegisterWithInvitationNumber(_invitationNumber);

						await ConnectToServerAsync();

					}
					catch (UniqueIDNotRecognizedException)
					{
						DeviceNotRecognizedOnServer();
					}
				}
				else
				{
					DeviceNotRecognizedOnServer();
				}
			}

			else
			{
				DeviceNotRecognizedOnServer();
			}

		}
		#endregion
	}
}
