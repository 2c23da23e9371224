/*
 * A blacklist note with optional outer IDs, an author, an active flag, a nullable approval flag,
 * note text, content and a stamp.
 */
namespace shared
{
    public class OuterBlackList
    {
        public int ID { get; set; }
        public int? BestChangeId { get; set; }
        public int? OuterId { get; set; }
        public string Author { get; set; }
        public bool Active { get; set; }
        public bool? Approved { get; set; }
        public string Note { get; set; }
        public DateTime Stamp { get; set; }

        public string Content { get; set; }
    }
}
