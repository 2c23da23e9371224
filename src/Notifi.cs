/*
 * A notification message with its level, timestamps, delivery and routing flags and section type,
 * optionally tied to a log entry and to one linked object. Tag packs LinkType and LinkId into an
 * ObjectLink. NotificationToTarget joins notifications to named NotifiTarget recipients through
 * the pair of their IDs.
 */
using shared.client;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;
//=================================
public class Notification : ReferenceObject<int>
{
    [NotMapped]
    public override ObjectLinkTypes TypeId { get { return ObjectLinkTypes.Notification; } }

    //1 сообщение
    public LogLevel Level { get; set; }
    public DateTime Created { get; set; }
    public DateTime Delivered { get; set; }
    public string Message { get; set; }
    public bool DeliverControl { get; set; }
    public bool Routed { get; set; }
    public LogSection Type { get; set; }

    //2 ссылки
    public int? LogID { get; set; }
    public virtual Logging Log { get; set; }
    public string LinkId { get; set; }

    public ObjectLinkTypes? LinkType { get; set; }

    [NotMapped]
    [JsonIgnore]
    public ObjectLink Tag
    {
        get
        {
            // With no LinkType, Tag reads as null even if LinkId is set.
            if (LinkType.HasValue)
                return new ObjectLink(LinkType.Value, LinkId);
            else
                return null;
        }

        set
        {
            // Assigning null clears both LinkId and LinkType together.
            LinkId = value?.LinkId;
            LinkType = value?.Type;
        }
    }
}
//=================================
public class NotificationToTarget
{
    public int NotificationID { get; set; }
    public virtual Notification Notification { get; set; }
    public int TargetID { get; set; }
    public virtual NotifiTarget Target { get; set; }
}
//=================================
public class NotifiTarget
{
    public int ID { get; set; }
    public string Name { get; set; }
}
