/*
 * Holds a reserve amount for one currency at one exchanger.
 */
namespace shared;

public class BestReserveBypass
{
    public int ExchangerID { get; set; }

    public CurrencyIds CurrencyID { get; set; }

    public float Reserve { get; set; }

}
