// Stands in for Mono.Android's Java.Util.Locale: a language and country, the device default taken from this machine's culture.
using System;
using System.Globalization;
using Android.Runtime;

namespace Java.Util {

	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object {
		static Locale @default;

		public Locale (string language) : this (language, "")
		{
		}

		Locale (string language, string country)
		{
			Language = (language ?? throw new Java.Lang.NullPointerException ()).ToLowerInvariant ();
			Country = country.ToUpperInvariant ();
		}

		public static Locale Default {
			get {
				if (@default == null) {
					var culture = CultureInfo.CurrentCulture;
					@default = culture.Name.Length == 0 ? new Locale ("en", "US")
						: new Locale (culture.TwoLetterISOLanguageName, culture.Name.Contains ("-") ? new RegionInfo (culture.Name).TwoLetterISORegionName : "");
				}
				return @default;
			}
			set {
				@default = value ?? throw new Java.Lang.NullPointerException ("Can't set default locale to NULL");
			}
		}

		public string Language { get; }

		internal string Country { get; }

		public override string ToString () => Country.Length == 0 ? Language : Language + "_" + Country;
	}
}
