// Stands in for Mono.Android's Android.Telephony.TelephonyManager: this device has no SIM and no mobile network.
using System;
using Android.Runtime;

namespace Android.Telephony {

	[Register ("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
	public class TelephonyManager : Java.Lang.Object {
		internal static readonly TelephonyManager Instance = new TelephonyManager ();

		TelephonyManager ()
		{
		}

		public string NetworkCountryIso => "";

		public string GetNetworkCountryIso (int slotIndex) => "";
	}
}
