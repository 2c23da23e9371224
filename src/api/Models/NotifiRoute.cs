/*
 * Entity linking a log section and a MinLevel to MaxLevel range to a NotifiTarget, with Active and
 * DeliverControl flags.
 */
using shared;
using System.ComponentModel.DataAnnotations.Schema;

namespace api.Models;

public class NotifiRoute
{
	public int ID { get; set; }

	public bool Active { get; set; }

	public LogSection Type { get; set; }

	public LogLevel MinLevel { get; set; }
	public LogLevel MaxLevel { get; set; }

	public int TargetID { get; set; }
	public virtual NotifiTarget Target { get; set; }

	public bool DeliverControl { get; set; } 
}
