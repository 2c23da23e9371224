/*
 * Daily statistics kept as a cache. StatisticByDaysBase lists the period bounds, balances,
 * nullable sums and counts, and ReportByDaysCache adds a key. A ReportByDaysCache can be built
 * from any StatisticByDaysBase instance by copying each of those fields.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;
//=========================================================
public abstract class StatisticByDaysBase
{
    public DateTime TimeStart { get; set; }
    public DateTime TimeEnd { get; set; }
    public decimal Balance { get; set; }
    public decimal? ClientBalance { get; set; }
    public decimal? WithdrawSum { get; set; }
    public decimal? ReferralSum { get; set; }
    public decimal? DividendSum { get; set; }
    public decimal? SalarySum { get; set; }
    public int Exchanges { get; set; }
    public decimal? ExchangeSum { get; set; }
    public decimal? ExchangeProfit { get; set; }
    public int Clients { get; set; }
}
//=========================================================
public class ReportByDaysCache : StatisticByDaysBase
{
    public int ID { get; set; }

    public ReportByDaysCache()
    {
    }

    /// <summary>
    /// Every base property is copied, while ID stays 0 on the new object.
    /// </summary>
    public ReportByDaysCache(StatisticByDaysBase query)
    {
        TimeStart = query.TimeStart;
        TimeEnd = query.TimeEnd;
        Balance = query.Balance;
        ClientBalance = query.ClientBalance;
        WithdrawSum = query.WithdrawSum;
        ReferralSum = query.ReferralSum;
        DividendSum = query.DividendSum;
        SalarySum = query.SalarySum;
        Exchanges = query.Exchanges;
        ExchangeSum = query.ExchangeSum;
        ExchangeProfit = query.ExchangeProfit;
        Clients = query.Clients;
    }
}
//=========================================================
