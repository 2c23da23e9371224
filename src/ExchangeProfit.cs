/*
 * Holds profit and price figures for one exchange and is carried in memory by the NotMapped
 * Exchange.Profit property. Nullable members can hold no value, which is distinct from zero, while
 * the plain decimals default to 0. The Spot price names match four nullable columns of
 * ExchangeStatistic, which is stored.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public class ExchangeProfit
{
	public decimal ExchangeDest {  get; set; }
	public decimal ExchangeSource { get; set; }
	public decimal NewSumFrom {  get; set; }
	public decimal NewSumTo { get; set; }
	public decimal NewProfit { get; set; }
	public decimal NewProfitCalc { get; set; }
	public decimal? ProfitPercept { get; set; }
	public decimal? ProfitSum { get; set; }
	public decimal? ProfitPricePercept { get; set; }
	public decimal? ProfitPriceSum { get; set; }
	public decimal? CostProfit { get; set; }
	public decimal? CostPercept { get; set; }
	public decimal? CreateProfit { get; set; }
	public decimal? CreatePercept { get; set; }
	public decimal? CreateCostProfit { get; set; }
	public decimal? CreateCostPercept { get; set; }
	public decimal? ExchangeCost { get; set; }
	public decimal? ExchangePrice { get; set; }
	public decimal? ExchangeReceived { get; set; }
	public decimal ReturnSum { get; set; }

	public decimal? SpotInPrice { get; set; }
	public decimal? SpotOutPrice { get; set; }
	public decimal? SpotInPricePay { get; set; }
	public decimal? SpotOutPricePay { get; set; }

	public decimal? SpotInDeltaPercept { get; set; }
	public decimal? SpotOutDeltaPercept { get; set; }
	public decimal? SpotExchangeDeltaPercept { get; set; }

}
