namespace EldaVio.Shared.Enums
{
    /// <summary>
    /// The Type of a bid as the server sends it, a plain number; 1 when the server sends none.
    /// Share and TaskShare are offers passed on by another employee.
    /// </summary>
    public enum BidType
    {
        Regular = 1,
        Share = 2,
        TaskShare = 3,
    }
}
