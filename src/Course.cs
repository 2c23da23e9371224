/*
 * Defines a course for a currency pair: reserve limits, profit thresholds, course bounds, mode
 * switches and its lines of actual rates. IsEqual compares ID, the pair, Active and each setting
 * declared here, but not Lines, Actual or the currency entities. The two static helpers are
 * inverses of each other. ProfitByFactor turns a factor into a profit after removing the source's
 * inpay commission plus receive shift and adding the destination's commission plus send shift.
 * FactorByProfit solves the same formula for the factor. Clone is shallow.
 */
using shared.client;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public class Course : CourseBase
{
    [NotMapped]
    public override ObjectLinkTypes TypeId => ObjectLinkTypes.Course;

    public int ReservMax { get; set; }
    public int ReservPercept { get; set; }
    public bool ManualManaging { get; set; }
    public virtual ICollection<CourseLine> Lines { get; set; }
    [NotMapped]
    public virtual CourseLine Actual { get; set; }

    public decimal MinProfit { get; set; }
    public decimal TargetProfit { get; set; }
    public decimal MinCourse { get; set; }
    public decimal MaxCourse { get; set; }
    public bool UseLackFundsMode { get; set; }
    public bool UseCrosLackFundsMode { get; set; }
    public bool UseOverFundsMode { get; set; }
    public bool UseCrosOverFundsMode { get; set; }
    public int SortOrder { get; set; }
    public decimal SizeStep { get; set; }

    public bool ActiveAdmin { get; set; }

    public decimal BaseSource { get; set; }
    public decimal BaseDest { get; set; }
    public decimal BlackFactor { get; set; }
    public decimal CrossMinProfit { get; set; }
    public decimal ProtectiveProfit { get; set; }
    public decimal BigProfit { get; set; }
    public decimal MinProfitDirMatch { get; set; }
    public decimal CrossMinProfitDirMatch { get; set; }
    public decimal MinProfitDirReverse { get; set; }
    public decimal CrossMinProfitDirReverse { get; set; }
    public bool IsEqual(Course course)
        => course is not null &&
           ID == course.ID &&
           FromID == course.FromID &&
           ToID == course.ToID &&
           Active == course.Active &&
           ReservMax == course.ReservMax &&
           ReservPercept == course.ReservPercept &&
           ManualManaging == course.ManualManaging &&
           MinProfit == course.MinProfit &&
           TargetProfit == course.TargetProfit &&
           MinCourse == course.MinCourse &&
           MaxCourse == course.MaxCourse &&
           UseLackFundsMode == course.UseLackFundsMode &&
           UseCrosLackFundsMode == course.UseCrosLackFundsMode &&
           UseOverFundsMode == course.UseOverFundsMode &&
           UseCrosOverFundsMode == course.UseCrosOverFundsMode &&
           SortOrder == course.SortOrder &&
           SizeStep == course.SizeStep &&
           ActiveAdmin == course.ActiveAdmin &&
           BaseSource == course.BaseSource &&
           BaseDest == course.BaseDest &&
           BlackFactor == course.BlackFactor &&
           CrossMinProfit == course.CrossMinProfit &&
           ProtectiveProfit == course.ProtectiveProfit &&
           BigProfit == course.BigProfit &&
           MinProfitDirMatch == course.MinProfitDirMatch &&
           CrossMinProfitDirMatch == course.CrossMinProfitDirMatch &&
           MinProfitDirReverse == course.MinProfitDirReverse &&
           CrossMinProfitDirReverse == course.CrossMinProfitDirReverse;

    public static decimal ProfitByFactor(CurInfo source, CurInfo dest, decimal factor, decimal destPrice = 0)
    {
        // Returns -1 as a no-profit marker for a zero factor, a missing side or, below, a zero
        // destination price.
        if (factor == 0 || source == null || dest == null)
        {
            return -1;
        }
        // A destPrice of 0 means none was given, so the destination's own Price is used.
        if (destPrice == 0)
        {
            destPrice = dest.Price ?? 0;
        }
        if (destPrice == 0)
        {
            return -1;
        }
        // k1 and k2 are fractional markups; for example, an inpay commission of 0.01 plus a
        // receive shift of 0.01 gives k1 = 0.02.
        var k1 = source.Currency.AvgInpayCommission +
                       source.Currency.ShiftProfitReceive;
        var k2 = dest.Currency.AvgCommission +
                       dest.Currency.ShiftProfitSend;

        // A missing source price counts as 0, which makes the result -1.
        var sourcePrice = source.Price ?? 0;
        var destCost = destPrice * (1 + k2) * factor;
        // Since 1 - k1/(1+k1) = 1/(1+k1), this strips the markup: a source price of 102 with k1 =
        // 0.02 gives 100.
        var sourceCost = sourcePrice * (1 - (k1 / (1 + k1)));
        // Example: sourceCost 100, destPrice 1, k2 0 and factor 80 give destCost 80 and a profit
        // of 100/80 - 1 = 0.25.
        return (sourceCost / destCost) - 1;
    }

    public static decimal FactorByProfit(CurInfo source, CurInfo dest, decimal profit, decimal destPrice = 0)
    {
        // A profit of -1 is the marker ProfitByFactor returns for invalid input, so it maps to
        // factor 0 here; it would also make 1+profit zero below.
        if (profit == -1 || source == null || dest == null)
        {
            return 0;
        }
        if (destPrice == 0)
        {
            destPrice = dest.Price ?? 0;
        }
        if (destPrice == 0)
        {
            return 0;
        }
        var k1 = source.Currency.AvgInpayCommission +
                       source.Currency.ShiftProfitReceive;
        var k2 = dest.Currency.AvgCommission +
                       dest.Currency.ShiftProfitSend;

        var sourcePrice = source.Price ?? 0;
        var destCost = destPrice * (1 + k2);
        // Since 1 - p/(1+p) = 1/(1+p), this undoes ProfitByFactor: sourceCost 100, destCost 1 and
        // profit 0.25 give a factor of 100/1.25 = 80.
        var sourceCost = sourcePrice * (1 - (k1 / (1 + k1))) * (1 - (profit / (1 + profit)));
        return sourceCost / destCost;
    }

    /// <summary>
    /// The copy is shallow, so Lines, Actual and the From and To entities are shared with the
    /// original.
    /// </summary>
    public Course Clone()
    {
        return MemberwiseClone() as Course;
    }
}
