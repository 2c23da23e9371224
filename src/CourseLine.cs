using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class CourseLine : CourseLineBase, ILinkedObject
{
    /// <summary>
    /// The key is the course ID, not a database-generated value, so each course has at most one
    /// line.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [ForeignKey(nameof(Course))]
    public override int ID { get; set; }

    [InverseProperty(nameof(Course.Lines))]
    //для обратных операций
    public virtual Course Course { get; set; }

    //for insert command
    public decimal SumFrom { get; set; }

    public decimal SumTo { get; set; }

    public bool Active { get; set; }

    //for update command only
    /// <summary>
    /// если нет, то считаем по соотношению SumTo/SumFrom, 
    /// если и там нет, то считаем SumTo и SumFrom по этому коэффициенту и целевой сумме
    /// </summary>
    [NotMapped]
    public decimal? FactorCalc { get; set; }

    /// <summary>
    /// округление для расчета SumFromCalc, 
    /// если не задано, то 
    /// если задано SumToCalc, то округляется весть
    /// если нет, то просматривается весь диапазон округления.
    /// Если ничего не задано, то окрагляет все до целых
    /// </summary>
    [NotMapped]
    public byte FromRoundDecimal { get; set; }

    /// <summary>
    /// если задано SumFromCalc, то округляется SumTo
    /// </summary>
    [NotMapped]
    public byte ToRoundDecimal { get; set; }

    [NotMapped]
    public bool Correct => Check();

    /// <summary>
    /// если задано, то SumFrom станет этим значениеймс округленияем по FromRoundDecimal и расчетом +- коэффициента с одновременным пересчетом SumTo с округлением по ToRoundDecimal
    /// </summary>
    [NotMapped]
    public decimal? SumFromCalc { get; set; }

    /// <summary>
    /// если задано, то SumTo станет этим значениеймс округленияем по ToRoundDecimal и расчетом +- коэффициента с одновременным пересчетом SumFrom с округлением по FromRoundDecimal
    /// </summary>
    [NotMapped]
    public decimal? SumToCalc { get; set; }

    /// <summary>
    /// Only the first non-null of SumFromCalc, SumToCalc and FactorCalc is applied, and all three
    /// are cleared afterwards.
    /// </summary>
    public void Calc()
    {
        if (SumFromCalc != null)
        {
            var res1 = SumFromCalc.Value;
            // Example: 10.456 with FromRoundDecimal 2 becomes 10.46. An unchanged rounded value
            // leaves the whole line as it was.
            var res1rounded = System.Math.Round(res1, FromRoundDecimal);
            if (SumFrom != res1rounded)
            {
                if (res1 > 0)
                {
                    SumFrom = res1rounded;
                    // An existing SumTo keeps its value and the factor is rederived. SumTo is
                    // derived from the factor only when it is zero.
                    if (SumTo > 0)
                    {
                        // Fifteen decimals matches the decimal(28, 15) column and the same
                        // rounding in Check.
                        Factor = System.Math.Round(SumTo / SumFrom, 15);
                    }
                    else if (Factor > 0)
                    {
                        SumTo = System.Math.Round(SumFrom * Factor, ToRoundDecimal);
                    }
                }
                else
                {
                    // A value of zero or below is stored without touching Factor or SumTo.
                    SumFrom = res1rounded;
                }
            }
        }
        else if (SumToCalc != null)
        {
            var res1 = SumToCalc.Value;
            var res1rounded = System.Math.Round(res1, ToRoundDecimal);
            if (SumTo != res1rounded)
            {
                if (res1 > 0)
                {
                    SumTo = res1rounded;
                    if (SumFrom > 0)
                    {
                        Factor = System.Math.Round(SumTo / SumFrom, 15);
                    }
                    else if (Factor > 0)
                    {
                        SumFrom = System.Math.Round(SumTo / Factor, FromRoundDecimal);
                    }
                }
                else
                {
                    SumTo = res1rounded;
                }
            }
        }
        else if (FactorCalc != null)
        {
            var res1 = FactorCalc.Value;
            if (Factor != res1)
            {
                if (res1 > 0)
                {
                    // A new factor moves SumTo when SumFrom is set; otherwise it moves SumFrom
                    // from SumTo.
                    Factor = res1;
                    if (SumFrom > 0)
                    {
                        SumTo = System.Math.Round(SumFrom * res1, ToRoundDecimal);
                    }
                    else if (SumTo > 0)
                    {
                        SumFrom = System.Math.Round(SumTo / res1, FromRoundDecimal);
                    }
                }
                else
                {
                    Factor = res1;
                }
            }
        }
        FactorCalc = null;
        SumFromCalc = null;
        SumToCalc = null;
    }

    public bool Check()
    {
        // Valid only when all three values are positive and Factor equals SumTo/SumFrom rounded to
        // 15 places. Recalculating with rounded sums can make this false.
        if (SumFrom <= 0 || SumTo <= 0 || Factor <= 0 || System.Math.Round(SumTo / SumFrom, 15) != Factor)
        {
            return false;
        }
        return true;
    }

    [NotMapped]
    [JsonIgnore]
    public ObjectLink Link => this.Course?.Link;
    [NotMapped]
    [JsonIgnore]
    public string LogView => this.Course?.LogView;
    [NotMapped]
    [JsonIgnore]
    public string StringID => ID.ToString();
    [NotMapped]
    [JsonIgnore]
    public ObjectLinkTypes TypeId => ObjectLinkTypes.Course;

    [NotMapped]
    public List<TagObject> Tags { get; set; }

    public CourseLine()
    {
    }

    /// <summary>
    /// Rounding digits are left at 0 here; FillActualCourse sets them.
    /// </summary>
    public CourseLine(ViewActualCourses view)
    {
        Stamp = view.Stamp;
        Factor = view.Factor;
        ID = view.CourseID;
        SumFrom = view.SumFrom;
        SumTo = view.SumTo;
        Active = view.ActiveResult;
    }
}
