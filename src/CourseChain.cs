/*
 * One ordered step of a chain variant for a currency. It points at an internal course or an outer
 * course and carries a factor and an active flag.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public class CourseChain
{
    [ForeignKey(nameof(Currency))]
    public CurrencyIds CurrencyID { get; set; }
    public virtual Currency Currency { get; set; }

    public int Variant { get; set; }

    public int Order { get; set; }
    public int? CourseID { get; set; }

    public virtual Course Course { get; set; }
    public int? OuterCourseID { get; set; }

    public virtual OuterCourse OuterCourse { get; set; }
    public decimal Factor { get; set; }
    public bool Active { get; set; }
}
