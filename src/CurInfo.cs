/*
 * Holds one currency's reserve figures, account counts and in/out turnover flows on top of the
 * prices from CurPrice, and derives classifications from them. GetReserveState ranks a reserve
 * amount against the thresholds of the attached Currency, and the three reserve-state properties
 * call it with different amounts. CrossProfit and InCrossProfit reduce OutFlow and InFlow to a
 * Sum-weighted average profit. An instance is either built empty or copied from a CurrencyReserve
 * row, and Clone gives a shallow copy.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;

namespace shared
{
    /// <summary>
    /// Информация о валюте.
    /// </summary>
    public class CurInfo : CurPrice
    {
        /// <summary>
        ///     Входящий лимит.
        /// </summary>
        public decimal InLimit { get; set; }

        /// <summary>
        ///     Резерв.
        /// </summary>
        public decimal ReserveAll { get; set; }

        public decimal ReserveReceive { get; set; }

        /// <summary>
        /// Резерв на отправку.
        /// </summary>
        public decimal ReserveSend { get; set; }

        /// <summary>
        ///     Резерв.
        /// </summary>
        public decimal Reserve { get; set; }

        /// <summary>
        /// Количество рабочих счетов для исходящих обменов.
        /// </summary>
        public int OutAccounts { get; set; }

        /// <summary>
        /// Количество рабочих счетов для входящих обменов.
        /// </summary>
        public int InAccounts { get; set; }

        [NotMapped]
        public CurrencyFlow InFlowSum { get; set; }

        [NotMapped]
        public CurrencyFlow OutFlowSum { get; set; }

        /// <summary>
        /// ReserveAll takes priority only when it is positive. With ReserveAll 0 and Reserve 300,
        /// the state is ranked on 300.
        /// </summary>
        [NotMapped]
        public ReserveState ReserveState => GetReserveState(ReserveAll > 0 ? ReserveAll : Reserve);

        [NotMapped]
        public ReserveState ReserveStateReceive => GetReserveState(ReserveReceive);

        [NotMapped]
        public ReserveState ReserveStateSend => GetReserveState(ReserveSend);

        /// <summary>
        /// The int is cast to the enum without a range check, so an unlisted number yields an
        /// unnamed enum value. With no Currency attached, the result is Norm.
        /// </summary>
        [NotMapped]
        public BalanceDirects BalanceDirect => Currency!=null? (BalanceDirects)Currency.BalanceDirect : BalanceDirects.Norm;

        [JsonIgnore]
        public CurInfo FeeCurrency { get; set; }

        /// <summary>
        /// Walks the thresholds from lowest to highest using strict less-than, so a reserve equal
        /// to a threshold falls into the next band. With MinBalance 100, TargetBalance 500,
        /// MaxBalance 2000 and OverBalance 5000: 50 is CriticalLow, 500 is Enough and 5000 is Over.
        /// If the thresholds are not ascending, the first check that matches wins.
        /// </summary>
        public ReserveState GetReserveState(decimal reserve)
        {
            if (Currency == null) return ReserveState.None;
            if (reserve < Currency.MinBalance) return ReserveState.CriticalLow;
            if (reserve < Currency.TargetBalance) return ReserveState.Low;
            if (reserve < Currency.MaxBalance) return ReserveState.Enough;
            if (reserve < Currency.OverBalance) return ReserveState.Many;
            return ReserveState.Over;
        }

        public bool NeedManualApprove { get; set; }

        /// <summary>
        /// Both flow lists start empty rather than null, but their setters accept null, which the
        /// profit methods guard against with ?. checks.
        /// </summary>
        public List<CurrencyFlow> InFlow { get; set; } = new List<CurrencyFlow>();
        public List<CurrencyFlow> OutFlow { get; set; } = new List<CurrencyFlow>();

        public CurInfo()
        {
            
        }

        /// <summary>
        /// Создает объект на основе строки из резерва с биржи
        /// </summary>
        /// <param name="line"></param>
        public CurInfo(CurrencyReserve line)
        {
            // Copies only the reserve, limit and account fields; prices, flows and FeeCurrency
            // keep their defaults.
            Currency = line.Currency;

            OutAccounts = line.OutAccounts;
            InAccounts = line.InAccounts;
            Reserve = line.Reserve;
            ReserveReceive = line.ReserveReceive;
            ReserveSend = line.ReserveSend;
            ReserveAll = line.ReserveAll;
            InLimit = line.InLimit;
        }


        /// <summary>
        /// Sum-weighted average profit over OutFlow. Variant 1 takes only flows with CoursePosition
        /// 1 and weighs Profit; variant 2 takes every flow and weighs LiderProfit; any other
        /// variant returns null. For example, variant 1 with flows (Sum 100, Profit 0.02) and (Sum
        /// 300, Profit 0.01) gives (2 + 3) / 400 = 0.0125.
        /// </summary>
        public decimal? CrossProfit(int SelectCrossVariant)
        {
            if (OutFlow?.Count > 0)
            {
                List<CurrencyFlow> flows=null;
                switch (SelectCrossVariant)
                {
                    case 1: flows = OutFlow.Where(f => f.CoursePosition == 1).ToList(); break;
                    case 2: flows = OutFlow; break;
                    default:
                        break;
                }

                if (flows?.Count > 0)
                {

                    decimal Profit = 0;
                    decimal SaleSum = 0;
                    foreach (var flow in flows)
                    {
                        if (SelectCrossVariant == 1)
                            Profit += flow.Sum * flow.Profit;
                        else if (SelectCrossVariant == 2)
                            Profit += flow.Sum * flow.LiderProfit;

                        SaleSum += flow.Sum;
                    }

                    // A total Sum of zero returns null instead of dividing by zero.
                    return SaleSum == 0 ? null : Profit/ SaleSum;
                }
            }

            return null;
        }
        /// <summary>
        /// Same calculation as CrossProfit, applied to InFlow; the total Sum here is named BuySum.
        /// </summary>
        public decimal? InCrossProfit(int SelectCrossVariant)
        {
            if (InFlow?.Count > 0)
            {
                List<CurrencyFlow> flows=null;
                switch (SelectCrossVariant)
                {
                    case 1: flows = InFlow.Where(f => f.CoursePosition == 1).ToList(); break;
                    case 2: flows = InFlow; break;
                    default:
                        break;
                }

                if (flows?.Count > 0)
                {

                    decimal Profit = 0;
                    decimal BuySum = 0;
                    foreach (var flow in flows)
                    {
                        if (SelectCrossVariant == 1)
                            Profit += flow.Sum * flow.Profit;
                        else if (SelectCrossVariant == 2)
                            Profit += flow.Sum * flow.LiderProfit;

                        BuySum += flow.Sum;
                    }

                    return BuySum == 0 ? null : Profit / BuySum;
                }
            }

            return null;
        }

        public CurInfo Clone()
        {
            // Shallow copy: Currency, FeeCurrency and both flow lists are shared with the
            // original, so adding a flow to the clone's list also changes the original's list.
            return MemberwiseClone() as CurInfo;
        }
    }
}
