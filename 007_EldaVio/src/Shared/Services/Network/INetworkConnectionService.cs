using EldaVio.Shared.Enums;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace EldaVio.Shared.Services.Network
{
	public interface INetworkConnectionService
	{
		Task<string> MakeRequestAsync(string url, HttpMethod method, string message = "");

		Task<string> MakeWebServiceCallAsync(string url, string postParameter, string data);

		Task<string> GenerateTimeSheetAsync(Guid guid, DateTime date);

		void MakeRequest(EntryType entryType, string url, HttpMethod method, string message = "",
			Action<string> successAction = null, Action<Exception> errorAction = null);
	}
}
