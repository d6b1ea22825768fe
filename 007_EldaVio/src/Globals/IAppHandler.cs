/*
 * Contract for launching other apps, and the CRM app by phone number, from shared code. LaunchApp
 * returns a string asynchronously; data and file are optional, and requestCode defaults to 102,
 * apart from CHAT_REQUEST_CODE, 100.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EldaVio.Globals
{
    public interface IAppHandler
    {
        public const int CHAT_REQUEST_CODE = 100;

        Task<string> LaunchApp(string appId, string appName, Dictionary<string, string> data = null, Java.IO.File file = null, int requestCode = 102);

        void LaunchMobile2CrmApp(string phoneNumber);
    }
}
