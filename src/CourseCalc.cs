/*
 * Working state for computing a new course. It holds the stored course, its current actual view,
 * outer courses and leaders, source and destination currency info, and the computed factors,
 * profits, sums and activity. Link, LogView, StringID and TypeId forward to Course, so Course must
 * be set before they are read. FillActualCourse copies the actual view into Course.Actual and
 * takes the rounding settings from each side's currency. The direction and concurrent-id
 * properties use null-conditional fallbacks when data is missing.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace shared;

public class CourseCalc : ILinkedObject
{
    public Course Course { get; set; }
    public ViewActualCourses Actual { get; set; }
    public List<ViewActualOuterCourses> Outers { get; set; }
    public decimal MaxFactor { get; set; }
    public decimal TargetFactor { get; set; }
    public decimal NewFactor { get; set; }
    public decimal NewProfit { get; set; }
    public decimal CalcProfit { get; set; }
    public CourseCurInfo Source { get; set; }
    public CourseCurInfo Dest { get; set; }
    public ReserveState SourceReserveState { get; set; }
    public bool NewActive { get; set; }
    public string NoActiveReason { get; set; }
    public int Position { get; set; }
    public decimal NewSumFrom { get; set; }
    public decimal NewSumTo { get; set; }
    public bool ShiftedMaxFactor { get; set; }
    public decimal MaxProfitFactor { get; set; }
    public decimal? ShiftedProfit { get; set; }
    /// <summary>
    /// True if either side's currency info asks for manual approval; missing info counts as false.
    /// </summary>
    public bool NeedManualApprove => (Source?.Info?.NeedManualApprove ?? false) ||
        (Dest?.Info?.NeedManualApprove ?? false);
    public decimal LiderFactor { get; set; }
    public decimal LiderProfit { get; set; }
    public bool BlackedPresent { get; set; }
    public decimal MinProfit { get; set; }
    public decimal TargetProfit { get; set; }
    public decimal? CrossProfit { get; set; }
    public bool CrossProfitUsed { get; set; }
    public decimal DestPrice { get; set; }
    public string Debug { get; set; }
    public List<OuterCourseLine> Liders { get; set; }

    public ObjectLink Link => Course.Link;
    public string LogView => Course.LogView;
    public string StringID => Course.StringID;
    public ObjectLinkTypes TypeId => Course.TypeId;

    /// <summary>
    /// Requires Actual, Source.Info.Currency and Dest.Info.Currency to be set. It replaces any
    /// earlier Course.Actual, gives the new line the view's course id and returns it.
    /// </summary>
    public CourseLine FillActualCourse()
    {
        Course.Actual = new CourseLine
        {
            Factor = Actual.Factor,
            SumFrom = Actual.SumFrom,
            SumTo = Actual.SumTo,
            Stamp = Actual.Stamp,
            ID = Actual.CourseID,
            FromRoundDecimal = Source.Info.Currency.RoundDecimal,
            ToRoundDecimal = Dest.Info.Currency.RoundDecimal,
            Active = Actual.ActiveResult,
        };
        return Course.Actual;
    }

    /// <summary>
    /// The copy is shallow, so Course, the lists and the info objects are shared with the original.
    /// </summary>
    public CourseCalc Clone()
    {
        return MemberwiseClone() as CourseCalc;
    }

    /// <summary>
    /// Each call appends one line, wrapped as an HTML paragraph, to Debug.
    /// </summary>
    public void AddDebug(string line)
    {
        Debug += "<p>" + line + "</p>";
    }

    /// <summary>
    /// Missing info gives the zero value of BalanceDirects.
    /// </summary>
    public BalanceDirects SourceDirect => Source?.Info?.BalanceDirect ?? 0;
    public BalanceDirects DestDirect => Dest?.Info?.BalanceDirect ?? 0;

    public List<TagObject> Tags { get; set; }

    [JsonIgnore]
    public CourseDirects Direct
    {
        get
        {
            // A selling source is Reverse before any other check. Otherwise, equal directions are
            // Neutral and a source whose enum value is greater is Match.
            if (SourceDirect == BalanceDirects.Sale)
            {
                return CourseDirects.Reverse;
            }
            if (SourceDirect == DestDirect)
            {
                return CourseDirects.Neutral;
            }
            if (SourceDirect > DestDirect)
            {
                return CourseDirects.Match;
            }
            return CourseDirects.Reverse;
        }
    }

    public string BestLink { get; set; }

    /// <summary>
    /// Uses the From currency's ConcurrentID if present, then the course's FromID, then the zero
    /// id.
    /// </summary>
    public CurrencyIds ConcurrentFromID => Course?.From?.ConcurrentID ?? Course?.FromID ?? 0;
    public CurrencyIds ConcurrentToID => Course?.To?.ConcurrentID ?? Course?.ToID ?? 0;
}
