/*
 * Records a stamped pair of an optional exchange and an optional balance adjustment, with
 * navigations to both.
 */
namespace shared
{
    using System;

    public class ViewFreeAdjustExchanges
    {
        public DateTime Stamp { get; set; }
        public int? ExchangeID { get; set; }
        public int? BalanceAdjustmentID { get; set; }

        public virtual Exchange Exchange { get; set; }

        public virtual BalanceAdjustment BalanceAdjustment { get; set; }
    }
}
