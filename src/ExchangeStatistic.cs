/*
 * Stored statistics for one exchange: sums, profits and percentages, figures with the Fchange
 * prefix, an optional referral record and spot prices. It shares its key with the exchange.
 * CloneData copies the values without the navigation entities.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public class ExchangeStatistic
{
	/// <summary>
	/// The database does not generate this value: ID is also the foreign key to Exchange, so it
	/// must be set to the exchange's ID before insert.
	/// </summary>
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	[ForeignKey("Exchange")]
	public int ID { get; set; }

	public virtual Exchange Exchange { get; set; }

	public DateTime Stamp { get; set; }

	public decimal Sum { get; set; }

	public decimal Profit { get; set; }

	public decimal ProfitPercept { get; set; }

	public decimal FchangeSum { get; set; }

	public decimal FchangeProfit { get; set; }

	public decimal FchangeProfitPercept { get; set; }

	public decimal ProfitCost { get; set; }

	public decimal ProfitCostPercept { get; set; }

	public int? RefRecordID { get; set; }

	public virtual RefRecord RefRecord { get; set; }


	public decimal? SpotInPrice { get; set; }

	public decimal? SpotOutPrice { get; set; }

	public decimal? SpotInPricePay  { get; set; }

	public decimal? SpotOutPricePay { get; set; }

    /// <summary>
    /// The copy keeps ID and RefRecordID but leaves Exchange and RefRecord unset.
    /// </summary>
    public ExchangeStatistic CloneData()
	{
        return new ExchangeStatistic()
        {
            ID = ID,
            Stamp = Stamp,
            Sum = Sum,
            Profit = Profit,
            ProfitPercept = ProfitPercept,
            FchangeSum = FchangeSum,
            FchangeProfit = FchangeProfit,
            FchangeProfitPercept = FchangeProfitPercept,
            ProfitCost = ProfitCost,
            ProfitCostPercept = ProfitCostPercept,
            RefRecordID = RefRecordID,
            SpotInPrice = SpotInPrice,
            SpotOutPrice = SpotOutPrice,
            SpotInPricePay = SpotInPricePay,
            SpotOutPricePay = SpotOutPricePay,
        };
            
    }
}
