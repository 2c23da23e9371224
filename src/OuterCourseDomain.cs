/*
 * Gives fixed int values meant for Group, and defines the named domain entity that owns outer
 * courses. Nothing in the type enforces those values. Courses is kept out of JSON, so a domain
 * does not serialize its courses, whose Domain points back to it.
 */
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared
{
    public static class CourseDomainGroups
    {
        public static readonly int Default = 0;
        public static readonly int BestChange = 1;
        public static readonly int KursExpert = 2;
    }

    public class OuterCourseDomain : ReferenceNamedObject<int>
	{
        [NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.OuterCourseDomain;

        public OuterCourseTypes Type { get; set; }

		[JsonIgnore]
		public virtual ICollection<OuterCourse> Courses { get; set; }
		
		public int OuterKey { get; set; }

        public int Group { get; set; }
    }
}
