/*
 * These are log records that can point at the objects they concern. A Logging entry holds the
 * time, section, level, message and client address, with Count and End kept beside them. Each
 * LoggingLink refers back to its entry through Log and stores one target as a link type plus a
 * string id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;
//=================================
public class Logging
{
    //0
    public int ID { get; set; }
    public DateTime Stamp { get; set; }
    public LogSection Section { get; set; }

    //1
    public string Message { get; set; }
    public LogLevel Level { get; set; }
    public virtual ClientAddress ClientAddress { get; set; }

    //3
    public int Count { get; set; }
    public DateTime End { get; set; }

    //связанные объекты
    public virtual ICollection<LoggingLink> Links { get; set; }
}
//=================================
public class LoggingLink 
{
    //1 связанные объекты
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [ForeignKey("Log")]
    public int ID { get; set; }
    /// <summary>
    /// Log is the owning entry. The ID above is its foreign key and is not generated by the
    /// database, so it has to be set to that entry's ID.
    /// </summary>
    public virtual Logging Log { get; set; }
    public int Order { get; set; }
    public string LinkId { get; set; }
    public ObjectLinkTypes LinkType { get; set; }

    /// <summary>
    /// Link is not stored. Reading it builds a new ObjectLink from LinkType and LinkId, and
    /// assigning it copies the link's two parts back, so editing the returned object changes
    /// nothing here.
    /// </summary>
    [NotMapped]
    public ObjectLink Link
    {
        get { return new ObjectLink(LinkType, LinkId); }
        set
        {
            LinkId = value.LinkId;
            LinkType = value.Type;
        }
    }
}
//=================================
