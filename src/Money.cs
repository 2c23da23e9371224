/*
 * An amount paired with a currency, held both as an id and as an optional Currency object.
 * Assigning a non-null Currency also overwrites CurrencyID, which keeps the two consistent, and
 * RatingSum rounds the amount by the currency's rounding setting.
 */
using System.Text.Json.Serialization;
using templates;

namespace shared;
//============================
public class Money
{
    CurrencyIds currencyId;
    public CurrencyIds CurrencyID 
    { 
        get { return currencyId; } 
        set 
        {
            currencyId = value;
        }
    }

    Currency currency;
    public virtual Currency Currency 
    {
        get { return currency; } 
        set 
        {
            currency = value; 
            // A null Currency leaves CurrencyID as it was.
            if (value != null)
                CurrencyID = value.ID; 
        } 
    }

    public decimal Sum { get; set; }
    
    public Money()
    {

    }

    public Money(decimal sum, CurrencyIds currencyId, Currency currency = null)
    {
        Sum = sum;
        CurrencyID = currencyId;
        // Currency is assigned after CurrencyID, so a non-null currency replaces the passed
        // currencyId with its own ID.
        Currency = currency;
    }

    public Money(decimal sum, Currency currency)
    {
        Sum = sum;
        Currency = currency;
    }

    public override string ToString()
    {
        // For example, Sum 5 with no Currency and CurrencyID X prints "5 X". When a Currency is
        // set, its SmallName takes the place of the id.
        return Sum.ToString() + " " + (Currency != null ? Currency.SmallName : CurrencyID.ToString());
    }

    [JsonIgnore]
    public decimal RatingSum
    {
        get
        {
            // This falls back to 2 digits when Currency or its RatingRound is null.
            return XDecimal.Round(Sum, Currency?.RatingRound ?? 2);
        }
    }
}
