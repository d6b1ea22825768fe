namespace EldaVio.Shared.Globals
{
    /// <summary>
    /// Sent with Messages.Message_GeoLocationServiceStopped when the location service has ended.
    /// It carries no data.
    /// </summary>
    public class StopGeoLocationServiceMessage
    {
    }
}
