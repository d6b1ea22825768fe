/*
 * Carries one web-service call result as settable properties: message display data, short and long
 * texts, a value, a follow-up action, URL and service, and lists of string pairs and field
 * responses. The empty constructor leaves both lists null.
 */
using EldaVio.Shared.Enums;
using System.Collections.Generic;

namespace EldaVio.Shared.DataModels
{
	public class WebServiceCallResponse
	{
		public bool IsDisplayMessage { get; set; }
		public string MessageText { get; set; }
		public string MessageIcon { get; set; }
		public string MessageButtonText { get; set; }
		public string ShortText { get; set; }
		public string LongText { get; set; }
		public string Value { get; set; }
		public string Action { get; set; }
		public string Url { get; set; }
		public string WebService { get; set; }
		public string Toast { get; set; }
		public int ResponseVersion { get; set; }
		public List<System.Tuple<string, string>> Items { get; set; }
		public List<WebServiceCallBaseFieldResponse> Fields { get; set; }

		public WebServiceCallResponse() { }
	}
}
