/*
 * Pairs a currency with a list of history lines. The constructor stores both references as given,
 * without copying the list.
 */
namespace shared
{
    public class BestReserveHistoryValue
    {
        public Currency currency { get; set; }
        public List<BestReserveHistoryLine> lines { get; set; }

        public BestReserveHistoryValue() { }

        public BestReserveHistoryValue(Currency currency, List<BestReserveHistoryLine> lines)
        {
            this.currency = currency;
            this.lines = lines;
        }
    }
}
