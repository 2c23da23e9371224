/*
 * A typed reference to another object: a link type plus the object's id as a string, optionally
 * carrying the object itself while it is being processed. The constructor that takes an
 * ILinkedObject reads TypeId and StringID from it and keeps the object.
 */
using shared.client;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;
//=========================================
public class ObjectLink
{
    public string LinkId { get; set; }
    public ObjectLinkTypes Type { get; set; }

    [NotMapped]
    [JsonIgnore]
    public ILinkedObject Object { get; set; }           //опциональное заполнение при обработке

    public ObjectLink()
    {
    }

    public ObjectLink(ObjectLinkTypes Type, string Id)
    {
        LinkId = Id;
        this.Type = Type;
    }

    public ObjectLink(ILinkedObject Object)
        : this(Object.TypeId, Object.StringID)
    {
        this.Object = Object;
    }

    public string LogView
    {
        get
        {
            // For example, a Type with numeric value 7 named X and LinkId "42" gives "[7:X:42]".
            return "[" + ((int)Type).ToString() + ":" + Type.ToString() + ":" + LinkId + "]";
        }
    }
}
//=========================================
