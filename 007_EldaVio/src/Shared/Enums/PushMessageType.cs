/*
 * Push message type codes; the numbers are sparse, not sequential, and None is -1.
 */
namespace EldaVio.Shared.Enums
{
    public enum PushMessageType
    {
        None = -1,
        LocationRequest = 3,
        RefreshTasksList = 33,
        RefreshTransactionList = 34,
        TaskRouteOptimizationComplete = 226,
        SM_TextChatRequest = 236,
        SM_VideoChatRequest = 237,
    }
}
