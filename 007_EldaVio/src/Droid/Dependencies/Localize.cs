/*
 * Android implementation of the localization service, which builds a .NET CultureInfo from the
 * Java default locale and reads the country code reported by the telephony network.
 */
using System;
using System.Globalization;
using EldaVio.Droid.Dependencies;
using EldaVio.Globals;
using Java.Util;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(Localize))]
namespace EldaVio.Droid.Dependencies
{
    public class Localize : ILocalize
    {
        public CultureInfo GetCurrentCultureInfo()
        {
            var androidLocale = Java.Util.Locale.Default;

            // Java locale strings use underscores (en_US), while .NET culture names use hyphens
            // (en-US).
            var netLanguage = androidLocale.ToString().Replace("_", "-");

            // For example, ru_RU becomes ru-RU and en_IL becomes en-IL, and both are then replaced
            // with he-IL.
            if (netLanguage.Contains("ru-") || netLanguage.EndsWith("-IL"))
                netLanguage = "he-IL";

            // CultureInfo throws for a name .NET does not recognise, and nothing here catches
            // that.
            return new CultureInfo(netLanguage);
        }

        public string GetCurrentCountryCode()
        {
            try
            {
                // Returns null when there is no telephony service. Any other exception below also
                // ends in null.
                if (!(Android.App.Application.Context.GetSystemService(Android.Content.Context.TelephonyService) is Android.Telephony.TelephonyManager telephonyManager))
                    return null;

                string countryCode = null;
                try
                {
                    // This asks for the country code of slot 0. If the call throws or returns
                    // empty, the parameterless property is used instead.
                    countryCode = telephonyManager.GetNetworkCountryIso(0);
                }
                catch (Exception)
                {
                }

                if (string.IsNullOrEmpty(countryCode))
                {
                    countryCode = telephonyManager.NetworkCountryIso;
                }


                return countryCode;
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}
