/*
 * Line types for currency balance and investment reports. InvestReportLine can be started from a
 * ReportByDaysCache, which gives it the period, counts, balances and sums, with missing sums
 * becoming zero. OnRefDetailLine holds counts and a sum for each referral.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;
//=================================
public class CurrencyBalance
{
    /// <summary>
    /// Holds one currency's price, cost and balance at a given stamp.
    /// </summary>
    public DateTime Stamp { get; set; }
    public CurrencyIds CurrencyID { get; set; }
    public virtual Currency Currency { get; set; }
    public decimal Price { get; set; }
    public decimal Cost { get; set; }
    public decimal Balance { get; set; }
}
//=================================
public class InvestReportLine
{
    public DateTime Begin { get; set; }//группировка
    public DateTime End { get; set; }

    public int Clients { get; set; }

    public int Exchanges { get; set; }
    public decimal ExchangeSum { get; set; }
    public decimal WithdrawSum { get; set; }

    public decimal ClientBalance { get; set; }      //баланс клиентов на конец периода
    public decimal Balance { get; set; }            //общая сумма обеспечения балансов клиентов
    [NotMapped]
    public decimal BalanceFree 
    { 
        get
        {
            // For example, Balance 1000 and ClientBalance 750 give 250. The value is computed on
            // each read and not stored.
            return Balance - ClientBalance;
        }
    } //свободный остаток за вычетом баланса клиентов
    public decimal BalanceInvest { get; set; }      //баланс инвестов, как есть
    public decimal BalanceBlocked { get; set; }     //заблокировано на криптокошельках

    public decimal OtherExpenses { get; set; }      //расходы на верификацию и прочее

    public decimal ReferralSum { get; set; }
    public decimal SalarySum { get; set; }
    public decimal ExchangeProfitCalc { get; set; }
    public decimal ExchangeProfitFact { get; set; }
    public decimal ExchangeProfitPositive { get; set; }
    public decimal ExchangeProfitNegative { get; set; }
    public decimal DividendSum { get; set; }

    public decimal CostBalance { get; set; }
    public decimal ExchangeProfitCalcCost { get; set; }

    public int OnRef { get; set; }
    public int OnRefBest { get; set; }
    public int OnRefCreated { get; set; }
    public int OnRefSuccess { get; set; }

    public decimal InventoryProfit { get; set; }

    public InvestReportLine()
    {
    }
    /// <summary>
    /// Only the period, counts, balances and the exchange, withdraw, referral, salary and dividend
    /// sums come from the cache. The profit, cost, expense and OnRef fields stay zero until they
    /// are set.
    /// </summary>
    public InvestReportLine(ReportByDaysCache cache)
    {
        Begin = cache.TimeStart;
        End = cache.TimeEnd;
        Clients = cache.Clients;
        Exchanges = cache.Exchanges;
        // A null sum in the cache becomes 0 here.
        ExchangeSum = cache.ExchangeSum.GetValueOrDefault();
        WithdrawSum = cache.WithdrawSum.GetValueOrDefault();
        ClientBalance = cache.ClientBalance.GetValueOrDefault();
        Balance = cache.Balance;
        ReferralSum = cache.ReferralSum.GetValueOrDefault();
        SalarySum = cache.SalarySum.GetValueOrDefault();
        DividendSum = cache.DividendSum.GetValueOrDefault();
    }
}
//=================================
public class OnRefDetailLine
{
    public int RefID { get; set; }//группировка
    public string RefName { get; set; }
    public int Count { get; set; }
    public decimal Sum { get; set; }
    public int OnRefCount { get; set; }
}
