/*
 * Stored course from an outer domain, with its lines. Actual, AverageFactor and AverageReserve are
 * runtime-only values. Copy makes a shallow copy that shares Lines, Domain and Actual with the
 * original.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared
{
    public class OuterCourse : CourseBase
    {
        [NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.OuterCourse;
        public virtual ICollection<OuterCourseLine> Lines { get; set; }

		public string Name { get; set; }

		public int DomainID { get; set; }
		public virtual OuterCourseDomain Domain { get; set; }

		[NotMapped]
		public virtual OuterCourseLine Actual { get; set; }

		[NotMapped]
		public decimal? AverageFactor { get; set; }

		[NotMapped]
		public decimal? AverageReserve { get; set; }

		public OuterCourse Copy()
		{
			return (OuterCourse)MemberwiseClone();
		}
	}
}
