/*
 * Queued email row with recipient, subject, body, send status and attempt count, plus an optional
 * link to another object stored as a type and id pair.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class EmailMessage
{
    public int ID { get; set; }
    public string To { get; set; }
    public string Subject { get; set; }
    public string Message { get; set; }
    public DateTime Created { get; set; }
    public bool Sended { get; set; }
    public string SendError { get; set; }
    public DateTime SendedStamp { get; set; }
    public EmailType Type { get; set; }
    public string LinkId { get; set; }
    public ObjectLinkTypes? LinkType { get; set; }

    /// <summary>
    /// Not mapped; reads null when LinkType is null, and setting null clears both LinkId and
    /// LinkType.
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    public ObjectLink Link { get { return LinkType == null ? null : new ObjectLink((ObjectLinkTypes)LinkType, LinkId); } set { LinkId = value?.LinkId; LinkType = value?.Type; } }

    public decimal SubType { get; set; }
    public int SendAttempts { get; set; }
}
