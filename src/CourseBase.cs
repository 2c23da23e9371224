/*
 * Base for courses: source and destination currencies, each stored as an id plus an entity, and an
 * Active flag.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public abstract class CourseBase: ReferenceObject<int>
{
    public virtual Currency From { get; set; }
    public CurrencyIds FromID { get; set; }
    public virtual Currency To { get; set; }
    public CurrencyIds ToID { get; set; }
    public bool Active { get; set; }
}
