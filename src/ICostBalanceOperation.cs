using System;

namespace shared
{
    /// <summary>
    /// Exposes an operation's link, time stamp, owning client with its id, and balance change as
    /// Money.
    /// </summary>
    public interface ICostBalanceOperation
    {
        ObjectLink Link { get; }
        DateTime Stamp { get; }
        int OwnerID { get; set; }
        Client Owner { get; set; }
        Money BalanceChange { get; }
    }
}
