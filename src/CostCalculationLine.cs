/*
 * One line of a cost calculation, tied to an exchange or to a balance adjustment. It carries the
 * cost, the profit, and the in and out sums, each with its currency. The InLineSum and OutLineSum
 * Money properties wrap a value, a currency id and a currency entity, and their setters overwrite
 * all three. Sources and Destinations link lines to each other through CostCalculationLineInlet
 * records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class CostCalculationLine
{
    public int ID { get; set; }
    /// <summary>
    /// Key of the owning calculation. The required navigation below pairs with
    /// CostCalculation.Lines and is skipped in JSON, so serializing a calculation does not recurse
    /// back through its lines.
    /// </summary>
    [ForeignKey(nameof(CostCalculation))]
    public int CostCalculationID { get; set; }
    [Required]
    [InverseProperty(nameof(CostCalculation.Lines))]
    [JsonIgnore]
    public virtual CostCalculation CostCalculation { get; set; }
    /// <summary>
    /// Both operation keys are nullable. OperationLink treats a missing ExchangeID as meaning the
    /// line belongs to a balance adjustment.
    /// </summary>
    [ForeignKey(nameof(Exchange))]
    public int? ExchangeID { get; set; }
    public virtual Exchange Exchange { get; set; }

    [ForeignKey(nameof(BalanceAdjustment))]
    public int? BalanceAdjustmentID { get; set; }
    public virtual BalanceAdjustment BalanceAdjustment { get; set; }
    public decimal CostValue { get; set; }
    public CurrencyIds CostCurrencyID { get; set; }
    public virtual Currency CostCurrency { get; set; }
    public decimal ProfitValue { get; set; }
    public CurrencyIds InCurrencyID { get; set; }
    public virtual Currency InCurrency { get; set; }
    public decimal InLineSumValue { get; set; }
    public CurrencyIds OutCurrencyID { get; set; }
    public virtual Currency OutCurrency { get; set; }
    public decimal OutLineSumValue { get; set; }

    public DateTime Stamp { get; set; }
    public bool Spent { get; set; }

    [NotMapped]
    public Money InLineSum
    {
        get => new(InLineSumValue, InCurrencyID, InCurrency);
        set
        {
            InLineSumValue = value.Sum;
            // Unlike the setters in CostCalculation, a null Currency here clears the navigation.
            InCurrency = value.Currency;
            InCurrencyID = value.CurrencyID;
        }
    }
    [NotMapped]
    public Money OutLineSum
    {
        get => new(OutLineSumValue, OutCurrencyID, OutCurrency);
        set
        {
            OutLineSumValue = value.Sum;
            OutCurrency = value.Currency;
            OutCurrencyID = value.CurrencyID;
        }
    }

    [NotMapped]
    public ObjectLink OperationLink
    {
        get
        {
            // The link goes to the balance adjustment whenever ExchangeID is null, without
            // checking BalanceAdjustmentID; when both ids are set, the exchange is used.
            if (!ExchangeID.HasValue)
            {
                return new ObjectLink(ObjectLinkTypes.BalanceAdjustment, BalanceAdjustmentID.ToString());
            }
            else
            {
                return new ObjectLink(ObjectLinkTypes.Exchange, ExchangeID.ToString());
            }
        }
    }

    /// <summary>
    /// Sources holds inlets whose Line is this line, and Destinations holds inlets whose Source is
    /// this line, as the InverseProperty attributes on CostCalculationLineInlet set up.
    /// </summary>
    public virtual List<CostCalculationLineInlet> Sources { get; set; }
    public virtual List<CostCalculationLineInlet> Destinations { get; set; }
}
