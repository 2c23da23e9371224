/*
 * A named setting whose value may be text, an integer, a time or a decimal, scoped by a context
 * made of a link type and an id. Context reads and writes those two columns as one ObjectLink.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;
//=========================================
public class Settings
{
    public string ID { get; set; }

    public string StringValue { get; set; }

    public int? IntValue { get; set; }

    public DateTime? TimeValue { get; set; }

    public decimal? DecimalValue { get; set; }

    /// <summary>
    /// Контекст, указывает, для чего предназначен данный параметр 
    /// </summary>
    public string ContextId { get; set; }
    public ObjectLinkTypes ContextType { get; set; }
    [NotMapped]
    public ObjectLink Context
    {
        // A new ObjectLink is built on each read, so editing it does not change the setting;
        // assign Context to change it.
        get { return new ObjectLink(ContextType, ContextId) { }; }
        set { ContextId = value.LinkId; ContextType = value.Type; }
    }

    public string Description { get; set; }

    /// <summary>
    /// This is a single shared static instance, so changing its properties affects every use of
    /// DefaultContext.
    /// </summary>
    public static readonly ObjectLink DefaultContext = new ObjectLink(ObjectLinkTypes.Unknown, "");
}
//=========================================
