/*
 * Base for course lines: an id, a stamp and a factor stored as decimal(28, 15), the scale
 * CourseLine rounds its ratio to.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public abstract class CourseLineBase
{
    public virtual int ID { get; set; }
    public DateTime Stamp { get; set; }
    [Column(TypeName = "decimal(28, 15)")]
    public virtual decimal Factor { get; set; }
}
