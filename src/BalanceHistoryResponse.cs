/*
 * Pairs a managed account with its list of BalanceDelta entries.
 */
using System.Collections.Generic;

namespace shared;

public class BalanceHistoryResponse
{
    public PaySysManagedAccount Item1 { set; get; }
    public List<BalanceDelta> Item2 { set; get; }
}
