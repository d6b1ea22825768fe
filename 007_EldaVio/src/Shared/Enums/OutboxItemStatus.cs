/*
 * Outbox item stages, numbered 0 to 3 from InProgress to AckFromServer.
 */
namespace EldaVio.Shared.Enums
{
    public enum OutboxItemStatus
    {
        InProgress = 0,
        ReadyToSend = 1,
        Sent = 2,
        AckFromServer = 3,
    }
}
