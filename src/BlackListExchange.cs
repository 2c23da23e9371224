/*
 * Pairs an optional exchange ID with a description text.
 */
namespace shared
{
    public class BlackListExchange
    {
        public int? ExchangeID { get; set; }
        public string Description { get; set; }
    }
}
