namespace EldaVio.Shared.Globals
{
    /// <summary>
    /// Sent with Messages.Message_GeoLocationServiceStarted to have the Android side start the
    /// location service. It carries no data.
    /// </summary>
    public class StartGeoLocationServiceMessage
    {
    }
}
