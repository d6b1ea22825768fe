/*
 * Backs the first sign-up screen. It builds a sorted list of country names, preselects the
 * device's country and keeps AreaCode in step with the chosen country. SignupCommand asks the user
 * to confirm the full number, sends it to VerifyMobile and, on success, opens SignupCodePage. That
 * page receives the returned session id, the number as "+area-number" and the connectToServer
 * callback, which this class only passes along. Known server result codes map to specific alerts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using EldaVio.Core.AppResources;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services.Network;
using Xamarin.Forms;
using ISO3166 = EldaVio.Globals.ISO3166;

namespace EldaVio.PageModels
{
    public class SignupPageModel : BasePageModel
    {
        private List<string> countries;
        private string selectedCountry;
        private string areaCode;
        private string phoneNumber;
        private ICommand signupCommand;

        INavigation navigation;

        /// <summary>
        /// Maps the region name (the two-letter code RegionInfo gives for a specific culture) to
        /// the English country name; SelectedCountry searches it by value, so the English names
        /// serve as reverse keys.
        /// </summary>
        private Dictionary<string, string> cultureList = new Dictionary<string, string>();

        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;

        public List<string> Countries
        {
            get { return countries; }
            private set
            {
                if (Equals(countries, value))
                    return;

                countries = value;
                OnPropertyChanged();
            }
        }

        public string SelectedCountry
        {
            get { return selectedCountry; }
            set
            {
                if (string.Equals(selectedCountry, value, StringComparison.Ordinal))
                    return;

                selectedCountry = value;
                OnPropertyChanged();

                // Reverse lookup by English name: "Israel" gives key "IL", and its first dial code
                // becomes AreaCode, so the area code is always derived from the country.
                string countryCode = cultureList.FirstOrDefault(culture => culture.Value.Equals(value)).Key;

                AreaCode = ISO3166.FromAlpha2(countryCode).DialCodes[0];
            }
        }

        public string AreaCode
        {
            get { return areaCode; }
            private set
            {
                if (string.Equals(areaCode, value, StringComparison.Ordinal))
                    return;

                areaCode = value;
                OnPropertyChanged();
            }
        }

        public string PhoneNumber
        {
            get { return phoneNumber; }
            set
            {
                if (string.Equals(phoneNumber, value, StringComparison.Ordinal))
                    return;

                phoneNumber = value;
                OnPropertyChanged();
            }
        }

        public ICommand SignupCommand
        {
            get { return signupCommand; }
            private set
            {
                if (Equals(signupCommand, value))
                    return;

                signupCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// GetCountries runs before InitCommands, so AreaCode is already set by the time the
        /// command can first run.
        /// </summary>
        public SignupPageModel(INavigation navigation, Action<string> connectToServer)
        {
            _networkConnectionWrapperService = EldaVio.Globals.IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();

            this.navigation = navigation;

            GetCountries();

            InitCommands(connectToServer);
        }

        private void GetCountries()
        {
            // The country code comes first from the platform localizer, then from the region of
            // the resource culture, and becomes "il" if that lookup throws.
            String country = DependencyService.Get<ILocalize>().GetCurrentCountryCode();

            if (String.IsNullOrEmpty(country))
            {
                try
                {
                    country = new RegionInfo(LocalizationResources.Culture.LCID).TwoLetterISORegionName;
                }
                catch
                {
                    country = "il";
                }
            }

            // Kept when no region matches the detected code.
            var selected = "Israel";

            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                // Several cultures share one region (en-CA and fr-CA both give CA), so only the
                // first one is added and checked.
                var regionInfo = new RegionInfo(culture.Name);

                if (!cultureList.ContainsKey(regionInfo.Name))
                {
                    cultureList.Add(regionInfo.Name, regionInfo.EnglishName);

                    if (regionInfo.TwoLetterISORegionName.Equals(country, StringComparison.OrdinalIgnoreCase))
                    {
                        selected = regionInfo.EnglishName;
                    }
                }
            }

            var list = cultureList.Values.ToList();
            // Sorted with the default string comparer. Countries is set before SelectedCountry so
            // the selection exists in the bound list, and setting SelectedCountry also sets
            // AreaCode.
            list.Sort();

            Countries = list;
            SelectedCountry = selected;
        }

        private void InitCommands(Action<string> connectToServer)
        {
            // StartJob and EndJob bracket the whole flow. The predicate also requires InJob() to
            // be false and PhoneNumber to be non-empty.
            SignupCommand = new Command(async () => {
                StartJob();
                await GetSignupCode(connectToServer);
                EndJob();
            }, () => !InJob() && !string.IsNullOrEmpty(PhoneNumber));
        }

        /// <summary>
        /// Choosing Edit in the confirmation returns without any request, so the user stays on this
        /// page to correct the number.
        /// </summary>
        private async Task GetSignupCode(Action<string> connectToServer)
        {
            string message = "\n" + AreaCode + "-" + PhoneNumber + "\n\n" + Strings.CorrectPhoneNumber;
            string title = Strings.NumberConfirmation;
            string yes = Strings.Yes;
            string edit = Strings.Edit;

            if (await MyUtils.ConfirmAsync(message, title, yes, edit))
            {
                Logger.GetLogger().Information("Calling web service to verify mobile number {MobileNumber}", AreaCode + "-" + PhoneNumber);

                // With AreaCode "44" and PhoneNumber "20-7946-0000", the request sends
                // "442079460000", while the confirmation and the log show "44-20-7946-0000".
                var phoneNumber = PhoneNumber.Replace("-", "").Replace("+", "");

                var result = await _networkConnectionWrapperService.VerifyMobile(AreaCode + phoneNumber);

                var resultCode = MyUtils.GetXMLTagValue(result, "ResultCode");

                if (resultCode.Equals("OK"))
                {
                    var sessionId = MyUtils.GetXMLTagValue(result, "SessionId");

                    Logger.GetLogger().Information("Web service successfully verified mobile number {MobileNumber} with session id {SessionId}", AreaCode + "-" + PhoneNumber, sessionId);

                    Logger.GetLogger().Debug("PushModalAsync of SignupCodePage");

                    // SignupCodePageModel strips this "+area-number" form back to digits when it
                    // resends the SMS.
                    await navigation.PushModalAsync(new SignupCodePage(sessionId, "+" + AreaCode + "-" + PhoneNumber, connectToServer));
                }
                else if (resultCode.Equals("MobileNumberNotFound"))
                {
                    await MyUtils.AlertAsync(Strings.MobileNumberNotFound, Strings.ErrorOccurred);
                }
                else if (resultCode.Equals("NumberOfRequestsExceeded"))
                {
                    await MyUtils.AlertAsync(Strings.NumberOfRequestsExceeded, Strings.ErrorOccurred);
                }
                else
                {
                    await MyUtils.AlertAsync(Strings.UnknownErrorHasOccurred, Strings.ErrorOccurred);
                }
            }
        }
    }
}
