/*
 * Pairs a source and a target currency code with their amounts under an ID.
 */
namespace shared;

public class FchangeStatRequest
{
    public int ID { get; set; }

    public string FromCur {  get; set; }

    public decimal FromAmount { get; set; }

    public string ToCur { get; set; }

    public decimal ToAmount { get; set; }
}
