/*
 * One reading of an outer course: its rate, reserve, position and active flag at a stamp. ID is
 * not generated by the database and also serves as the foreign key to Course. Factor is stored as
 * decimal(38, 19) and Reserve as float(24). Clone returns a shallow copy.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared
{
    public class OuterCourseLine
	{
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[ForeignKey("Course")]
        public int ID { get; set; }

        [Required]
        [JsonIgnore]
		[InverseProperty("Lines")]
		public virtual OuterCourse Course { get; set; }
		public DateTime Stamp { get; set; }
        
		[Column(TypeName = "decimal(38, 19)")]
		public decimal Factor { get; set; }
        
        [Column(TypeName = "float(24)")]
		public float? Reserve { get; set; }
        
        public byte Position { get; set; }
        public bool Active { get; set; }

        public OuterCourseLine Clone()
		{
			return MemberwiseClone() as OuterCourseLine;
		}
    }
}
