/*
 * Defines two field responses that pass an id to the shared base. A table holds rows, each a list
 * of plain fields, plus an override flag. A plain field holds a value, a behind value and optional
 * string pairs.
 */
using EldaVio.Shared.Enums;
using System.Collections.Generic;

namespace EldaVio.Shared.DataModels
{
	public class WebServiceCallTableFieldResponse : WebServiceCallBaseFieldResponse
	{
		public List<List<WebServiceCallFieldResponse>> Rows { get; set; }
		public bool IsOverrideData { get; set; }

		/// <summary>
		/// Rows are stored as given, including null; the override flag is false unless passed.
		/// </summary>
		public WebServiceCallTableFieldResponse(string id, List<List<WebServiceCallFieldResponse>> rows, bool isOverrideData = false)
			: base(id)
		{
			Rows = rows;
			IsOverrideData = isOverrideData;
		}
	}

	public class WebServiceCallFieldResponse : WebServiceCallBaseFieldResponse
	{
		public string Value { get; set; }
		public string ValueBehind { get; set; }
		public List<System.Tuple<string, string>> Items { get; set; }
		/// <summary>
		/// Items stays null when the caller omits it.
		/// </summary>
		public WebServiceCallFieldResponse(string id, string value, string valueBehind, List<System.Tuple<string, string>> items = null) : base(id) 
		{
			Items = items;
			Value = value;
			ValueBehind = valueBehind;
		}
	}
}
