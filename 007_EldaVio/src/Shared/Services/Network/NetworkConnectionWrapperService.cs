using Autofac;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EldaVio.Shared.Services.Network
{
	/// <summary>
	/// Every server call goes through here. A request line is built by MessageBuilderService and
	/// posted as the form field Data to the provider's URL, and to URL2 when URL gives no answer.
	/// The reply is returned as the server wrote it, so callers read MsgType and Data themselves;
	/// null means that neither URL answered (the signup calls then give an empty ResultCode).
	/// </summary>
	public class NetworkConnectionWrapperService : INetworkConnectionWrapperService
	{
		/// <summary>
		/// The provider directory has no address of its own in the app: it is the URL stored under
		/// this key, like the other provider settings, or else the provider's own URLs.
		/// </summary>
		public const string Key_ProviderDirectoryURL = "ProviderDirectoryURL";

		/// <summary>
		/// What the signup calls give when no directory answers: an empty ResultCode, which the
		/// signup pages take as an error they show.
		/// </summary>
		private const string NoAnswerResult = "<ResultCode></ResultCode>";

		private readonly IMessageBuilderService _messageBuilderService;
		private readonly INetworkConnectionService _networkConnectionService;
		private readonly IKeyValuePairsRepository _keyValuePairsRepository;

		public NetworkConnectionWrapperService()
		{
			_messageBuilderService = IOCContainer.Container.Resolve<IMessageBuilderService>();
			_networkConnectionService = IOCContainer.Container.Resolve<INetworkConnectionService>();
			_keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
		}

		public async Task<string> SendMessageToServerAsync(EntryType entryType, Location location = null, long appTime = 0, string data = "", List<BluetoothDevice> beaconsData = null)
		{
			var message = _messageBuilderService.BuildMessageToServer(entryType, location, data ?? "", appTime, null, beaconsData);
			var response = await PostToProviderAsync(message);
			// Offline mode follows whether the server answered at all.
			Config.IsOfflineMode = response == null;
			return response;
		}

		/// <summary>
		/// The same request without a location.
		/// </summary>
		public Task<string> SendMessageToServerAsync(EntryType entryType, long appTime = 0, string additionalContent = "")
		{
			return SendMessageToServerAsync(entryType, null, appTime, additionalContent);
		}

		/// <summary>
		/// Blocks until the server answers. The reply must also pass the entry type's success rule
		/// (an event entry is accepted only with an empty reply); URL2 is tried when URL fails it.
		/// </summary>
		public void SendMessageToServer(EntryType entryType, Location location, long appTime, string data,
			Action<string> successAction, Action<Exception> errorAction)
		{
			var message = _messageBuilderService.BuildMessageToServer(entryType, location, data ?? "", appTime);
			Exception lastError = new ApplicationException("No provider URL to send to");
			foreach (var url in GetProviderURLs())
			{
				string reply = null;
				var isSent = false;
				_networkConnectionService.MakeRequest(entryType, url, HttpMethod.Post, message,
					response => { reply = response; isSent = true; },
					exception => lastError = exception);
				if (isSent)
				{
					successAction?.Invoke(reply);
					return;
				}
			}

			errorAction?.Invoke(lastError);
		}

		/// <summary>
		/// Answered as &lt;EldaVio&gt;N&lt;/EldaVio&gt;. Asked of the provider's own server, not of the
		/// directory.
		/// </summary>
		public Task<string> GetServerProtocolAsync()
		{
			return GetAsync(GetProviderURLs(), "GetServerProtocol", "");
		}

		/// <summary>
		/// Answered with &lt;URL&gt; and &lt;URL2&gt;.
		/// </summary>
		public Task<string> GetURLsByProviderNameAsync(string providerName)
		{
			return GetAsync(GetDirectoryURLs(), "GetURLsByProviderName", $"ProviderName={Uri.EscapeDataString(providerName ?? "")}");
		}

		/// <summary>
		/// Answered with &lt;Provider&gt; elements for the first four characters of a connection code.
		/// </summary>
		public Task<string> GetProviderAsync(string invitationNumber)
		{
			return GetAsync(GetDirectoryURLs(), "GetProvider", $"InvitationNumber={Uri.EscapeDataString(invitationNumber ?? "")}");
		}

		/// <summary>
		/// Asks the directory to text a code to the number; answered with ResultCode and SessionId.
		/// </summary>
		public async Task<string> VerifyMobile(string mobileNumber)
		{
			return await GetAsync(GetDirectoryURLs(), "VerifyMobile", $"MobileNumber={Uri.EscapeDataString(mobileNumber ?? "")}") ?? NoAnswerResult;
		}

		/// <summary>
		/// Answered with ResultCode and the ProviderName elements the number may connect to.
		/// </summary>
		public async Task<string> VerifyCode(string sessionId, string code)
		{
			return await GetAsync(GetDirectoryURLs(), "VerifyCode", $"SessionId={Uri.EscapeDataString(sessionId ?? "")}&Code={Uri.EscapeDataString(code ?? "")}") ?? NoAnswerResult;
		}

		/// <summary>
		/// Answered with ResultCode and ConnectionCode.
		/// </summary>
		public async Task<string> GenerateConnectionCode(string sessionId, int providerId)
		{
			return await GetAsync(GetDirectoryURLs(), "GenerateConnectionCode", $"SessionId={Uri.EscapeDataString(sessionId ?? "")}&ProviderId={providerId}") ?? NoAnswerResult;
		}

		private List<string> GetProviderURLs()
		{
			var urls = new List<string>();
			if (!string.IsNullOrEmpty(Config.Provider?.URL))
			{
				urls.Add(Config.Provider.URL);
			}
			if (!string.IsNullOrEmpty(Config.Provider?.URL2) && !urls.Contains(Config.Provider.URL2))
			{
				urls.Add(Config.Provider.URL2);
			}
			return urls;
		}

		private async Task<string> PostToProviderAsync(string message)
		{
			foreach (var url in GetProviderURLs())
			{
				var response = await _networkConnectionService.MakeRequestAsync(url, HttpMethod.Post, message);
				if (response != null)
				{
					return response;
				}
			}

			return null;
		}

		/// <summary>
		/// The stored ProviderDirectoryURL, or the provider's URL and URL2 when none is stored.
		/// </summary>
		private List<string> GetDirectoryURLs()
		{
			var directoryURL = _keyValuePairsRepository.Find(KeyValuePairSpecification.KeyIs(Key_ProviderDirectoryURL));
			return string.IsNullOrEmpty(directoryURL) ? GetProviderURLs() : new List<string> { directoryURL };
		}

		/// <summary>
		/// GET {url}/{method}[?{query}] on each URL in turn until one answers.
		/// </summary>
		private async Task<string> GetAsync(List<string> urls, string method, string query)
		{
			foreach (var url in urls)
			{
				var response = await _networkConnectionService.MakeRequestAsync($"{url.TrimEnd('/')}/{method}" + (query == "" ? "" : "?" + query), HttpMethod.Get);
				if (response != null)
				{
					return response;
				}
			}

			Logger.GetLogger().Information("No server answered {Method}", method);
			return null;
		}
	}
}
