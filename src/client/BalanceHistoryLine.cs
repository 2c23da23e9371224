namespace shared.client;

/// <summary>
/// One line of a client's balance history.
/// </summary>
public class BalanceHistoryLine
{
    public DateTime Stamp { get; set; }
    public decimal Value { get; set; }
    public decimal Delta { get; set; }
    public string Description { get; set; }
    public int ClientID { get; set; }
    public CurrencyView Currency { get; set; }
    public int? ExchangeID { get; set; }
}
