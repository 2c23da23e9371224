/*
 * Tags and their attachment to objects. A Tag holds short and full content for one link type.
 * TagObject ties a tag to an object identified by link type and string id, adds a description, and
 * exposes that pair as an ObjectLink.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;
//======================================
public class Tag
{
    public int ID { get; set; }

    public string ShortContent { get; set; }

    public string Content { get; set; }

    public ObjectLinkTypes Type { get; set; }

    public bool Deleted { get; set; }
}
//======================================
public class TagObject
{
    public int TagID { get; set; }
    public virtual Tag Tag { get; set; }

    public string LinkId { get; set; }
    public ObjectLinkTypes LinkType { get; set; }
    [NotMapped]
    public ObjectLink Link
    {
        // Reading builds a new ObjectLink each time, so assign Link to change the stored pair.
        get { return new ObjectLink(LinkType, LinkId); }
        set
        {
            LinkId = value.LinkId;
            LinkType = value.Type;
        }
    }

    public string Description { get; set; }
}
//======================================
