/*
 * Message channel choice; None, 0, is the default an unset value takes.
 */
namespace EldaVio.Enums
{
    public enum MessageType
    {
        None = 0,
        Sms = 1,
        Whatsapp = 2,
    }
}
