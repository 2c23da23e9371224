/*
 * Wraps one currency's info for course calculation and adds a working remain, profit trackers and
 * the prices the calculation uses. The constructor derives the remain from the reserve, optionally
 * adds the inflow, and scales the result by an optimistic factor. It then picks the prices
 * according to the send reserve state. CreateMap builds one instance per entry of a currency info
 * map, using the same settings for each.
 */
using System.Collections.Generic;

namespace shared;

public class CourseCurInfo
{
    public CurInfo Info { get; set; }
    public decimal Remain { get; set; }
    public decimal MaxLiderProfit { get; set; }
    public decimal MaxProfit { get; set; }
    public decimal AvgCommission => Info?.Currency?.AvgCommission ?? 0.0m;
    public decimal AvgInpayCommission => Info?.Currency?.AvgInpayCommission ?? 0.0m;
    public ReserveState ReserveState => Info?.ReserveState ?? ReserveState.None;
    public ReserveState ReserveStateReceive => Info?.ReserveStateReceive ?? ReserveState.None;
    public ReserveState ReserveStateSend => Info?.ReserveStateSend ?? ReserveState.None;
    public decimal CalcPrice { get; set; }
    public decimal RealPrice { get; set; }

    public CourseCurInfo()
    {
    }

    public CourseCurInfo(CurInfo info, bool addFlowToReserve, decimal optimisticFactor)
    {
        Info = info;
        Remain = info.Reserve;
        if (addFlowToReserve)
        {
            Remain += info.InFlowSum.Sum;
        }
        // Example: reserve 1000, inflow 200 and factor 0.9 give a remain of (1000+200)*0.9 = 1080.
        Remain *= optimisticFactor;
        MaxLiderProfit = 0;
        MaxProfit = 0;
        if (ReserveStateSend == ReserveState.CriticalLow) //Дэфицит получают именно по историческому курсу
        {
            // With a critically low send reserve, both prices take the higher of the current and
            // history prices; missing prices count as 0.
            CalcPrice = System.Math.Max(Info.Price ?? 0, Info.HistoryPrice ?? 0);
            RealPrice = CalcPrice;
        }
        else
        {
            CalcPrice = Info.CostPrice ?? 0;
            // A null or non-positive HistoryPrice falls back to the cost price.
            RealPrice = Info.HistoryPrice > 0 ? Info.HistoryPrice.Value : CalcPrice;
        }
    }

    public static Dictionary<CurrencyIds, CourseCurInfo> CreateMap(Dictionary<CurrencyIds, CurInfo> curInfos, bool addFlowToReserve, decimal optimisticFactor)
    {
        var res = new Dictionary<CurrencyIds, CourseCurInfo>();
        foreach (var cur in curInfos)
        {
            res[cur.Key] = new CourseCurInfo(cur.Value, addFlowToReserve, optimisticFactor);
        }

        return res;
    }

    /// <summary>
    /// The copy is shallow, so Info is shared with the original.
    /// </summary>
    public CourseCurInfo Clone()
    {
        return MemberwiseClone() as CourseCurInfo;
    }
}
