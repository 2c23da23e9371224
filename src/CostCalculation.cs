/*
 * Stores a cost calculation for a Begin–End period: a cost and a profit in one shared currency, an
 * owner, a profit receiver and the calculation's lines. The Money properties Cost and Profit wrap
 * a stored value, the currency id and the currency entity. Both setters write the same currency
 * fields, so setting one changes the currency the other reports. The profit percentage, stream,
 * stamp and balance change are computed on read and kept out of mapping and JSON.
 */
using shared.client;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class CostCalculation : ReferenceObject<int>, ICostBalanceOperation
{
    [NotMapped]
    public override ObjectLinkTypes TypeId => ObjectLinkTypes.CostCalculation;
    public DateTime Begin { get; set; }
    public DateTime End { get; set; }
    public decimal CostValue { get; set; }
    public CurrencyIds CostCurrencyID { get; set; }
    public virtual Currency CostCurrency { get; set; }
    public decimal ProfitValue { get; set; }
    public DocStates State { get; set; }
    public int OwnerID { get; set; }
    public virtual Client Owner { get; set; }
    public int ProfitReceiverID { get; set; }
    public virtual Client ProfitReceiver { get; set; }
    public int Count { get; set; }
    public virtual ICollection<CostCalculationLine> Lines { get; set; }

    [NotMapped]
    [JsonIgnore]
    public Money Cost
    {
        get => new(CostValue, CostCurrencyID, CostCurrency);
        set
        {
            CostValue = value.Sum;
            // Only a non-null currency entity replaces CostCurrency, while the currency id below
            // is overwritten in any case.
            if (value.Currency != null)
                CostCurrency = value.Currency;
            CostCurrencyID = value.CurrencyID;
        }
    }
    [NotMapped]
    [JsonIgnore]
    public Money Profit
    {
        get => new(ProfitValue, CostCurrencyID, CostCurrency);
        set
        {
            ProfitValue = value.Sum;
            if (value.Currency != null)
                CostCurrency = value.Currency;
            CostCurrencyID = value.CurrencyID;
        }
    }
    public CostCalculationTypes Type { get; set; }
    [NotMapped]
    [JsonIgnore]
    public decimal ProfitPercept
    {
        get
        {
            // Avoids decimal division by zero; for example, cost 100 and profit -100 give 0
            // instead of throwing.
            if (Cost.Sum + Profit.Sum == 0) return 0;
            // Profit as a percentage of cost plus profit: cost 80 and profit 20 give 20*100/100 =
            // 20.
            return Profit.Sum * 100 / (Cost.Sum + Profit.Sum);
        }
    }
    /// <summary>
    /// A negative profit is clamped to zero, so cost 100 and profit -30 give a stream of 100.
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    public Money Stream => new(CostValue + Math.Max(ProfitValue, 0), CostCurrencyID, CostCurrency);
    [NotMapped]
    [JsonIgnore]
    public IEnumerable<ViewFreeAdjustExchanges> FreeExchanges { get; set; }
    [NotMapped]
    [JsonIgnore]
    public DateTime Stamp => End;
    /// <summary>
    /// The balance change reported through ICostBalanceOperation is the profit alone, dated at End
    /// through Stamp.
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    public Money BalanceChange => Profit;
    [NotMapped]
    public decimal? ProfitBalance { get; set; }
}
