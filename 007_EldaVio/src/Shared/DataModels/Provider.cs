namespace EldaVio.Shared.DataModels
{
    /// <summary>
    /// A server operator as the provider directory describes it. URL is the server every request
    /// goes to; URL2 is tried when URL does not answer.
    /// </summary>
    public class Provider
    {
        public string Name { get; }
        public string SendSMSNumber { get; }
        public string URL { get; private set; }
        public string URL2 { get; private set; }
        public string RegisterURL { get; }
        public string DemoVersionDetails { get; }
        public string ContactUs { get; }
        public string LogoImage { get; }
        public bool IsRegistered { get; }
        public bool IsDemo { get; }

        /// <summary>
        /// Milliseconds since 1970-01-01 of the last refresh of URL and URL2; 0 means never.
        /// </summary>
        public long LastTimeRefreshURLs { get; private set; }

        public Provider(string name, string sendSMSNumber, string url, string url2, string registerURL, string demoVersionDetails, string contactUs, string logoImage, bool isRegistered, bool isDemo)
        {
            Name = name;
            SendSMSNumber = sendSMSNumber;
            URL = url;
            URL2 = url2;
            RegisterURL = registerURL;
            DemoVersionDetails = demoVersionDetails;
            ContactUs = contactUs;
            LogoImage = logoImage;
            IsRegistered = isRegistered;
            IsDemo = isDemo;
        }

        public void SetUrls(string url, string url2)
        {
            URL = url;
            URL2 = url2;
        }

        public void SetLastTimeRefreshProviderURLs(long lastTimeRefreshURLs)
        {
            LastTimeRefreshURLs = lastTimeRefreshURLs;
        }
    }
}
