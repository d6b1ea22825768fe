/*
 * Hands a phone number to the platform's IAppHandler, which launches the Mobile2Crm app with it.
 */
using Xamarin.Forms;

namespace EldaVio.Services
{
    class CallService : ICallService
    {
        public void CallByMobile2Crm (string phoneNumber)
        {
            DependencyService.Get<Globals.IAppHandler>().LaunchMobile2CrmApp(phoneNumber);
        }
    }
}
