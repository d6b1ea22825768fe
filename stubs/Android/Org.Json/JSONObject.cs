// Stands in for Mono.Android's Org.Json.JSONObject and JSONException: JSON text that was checked when it was made.
using System;
using System.Text.Json;
using Android.Runtime;
using Java.Interop;

namespace Org.Json {

	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object {
		public JSONObject (string json)
			: base (JniHeap.NewRef (new JavaInstance (JniHeap.Class ("org/json/JSONObject"), Parse (json))), JniHandleOwnership.TransferLocalRef)
		{
		}

		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static string Parse (string json)
		{
			try {
				using (var doc = JsonDocument.Parse (json ?? throw new Java.Lang.NullPointerException ())) {
					if (doc.RootElement.ValueKind != JsonValueKind.Object)
						throw new JSONException ("Value " + json + " cannot be converted to JSONObject");
					return JsonSerializer.Serialize (doc.RootElement);
				}
			} catch (JsonException e) {
				throw new JSONException (e.Message);
			}
		}

		public override string ToString () => (string) JniHeap.Instance (this).Payload;
	}

	[Register ("org/json/JSONException", DoNotGenerateAcw = true)]
	public class JSONException : Java.Lang.Exception {
		public JSONException (string message) : base (message)
		{
		}

		protected JSONException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
