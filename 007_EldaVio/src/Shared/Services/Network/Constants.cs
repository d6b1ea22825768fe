namespace EldaVio.Shared.Services.Network
{
    /// <summary>
    /// Reply texts that mean a request did not get a real answer. The wrapper itself reports such
    /// a request as null; callers compare against these as well.
    /// </summary>
    public static class Constants
    {
        public const string MESSAGE_TIMEOUT = "MESSAGE_TIMEOUT";
        public const string CommunicationFailure = "CommunicationFailure";
    }
}
