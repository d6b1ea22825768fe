/*
 * States of the send-entry animation, numbered 0 to 3.
 */
namespace EldaVio.Shared.Enums
{
    public enum SendEntryAnimationState
    {
        GettingReadyToSend = 0,
        Send = 1,
        Abort = 2,
        Reset = 3,
    }
}
