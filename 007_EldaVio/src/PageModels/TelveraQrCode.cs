/*
 * Plain data holder: four settable string properties in snake_case, with no behavior.
 */
namespace EldaVio.PageModels
{
    public class TelveraQrCode
    {
        public string id { get; set; }
        public string sender_id { get; set; }
        public string hash_code { get; set; }
        public string security_digit { get; set; }
    }
}
