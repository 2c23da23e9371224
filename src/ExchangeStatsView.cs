/*
 * Holds exchange statistics as arrays of stamps, costs, counts and profits, plus their maxima and
 * an error message.
 */
namespace shared
{
    using System;

    public class ExchangeStatsView
    {
        public DateTime[] stamps { get; set; }
        public int[] costs { get; set; }
        public int[] counts { get; set; }
        public int[] profits { get; set; }
        public int maxCost { get; set; }
        public int maxCount { get; set; }
        public string error { get; set; }
    }
}
