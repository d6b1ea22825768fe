using EldaVio.DataModels;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EldaVio.Shared.Services.Network
{
	public interface INetworkConnectionWrapperService
	{
		Task<string> SendMessageToServerAsync(EntryType entryType, Location location = null, long appTime = 0, string data = "", List<BluetoothDevice> beaconsData = null);

		Task<string> SendMessageToServerAsync(EntryType entryType, long appTime = 0, string additionalContent = "");

		void SendMessageToServer(EntryType entryType, Location location, long appTime, string data, Action<string> successAction, Action<Exception> errorAction);

		Task<string> GetServerProtocolAsync();

		Task<string> GetURLsByProviderNameAsync(string providerName);

		Task<string> GetProviderAsync(string invitationNumber);

		Task<string> VerifyMobile(string mobileNumber);

		Task<string> VerifyCode(string sessionId, string code);

		Task<string> GenerateConnectionCode(string sessionId, int providerId);
	}
}
