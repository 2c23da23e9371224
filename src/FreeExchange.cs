/*
 * Dated reference to an exchange and a balance adjustment.
 */
using System;

namespace shared;

public class FreeExchange
{
    public DateTime Stamp { get; set; }
    public Exchange Exchange { get; set; }
    public BalanceAdjustment BalanceAdjustment { get; set; }
}
