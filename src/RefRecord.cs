/*
 * Referral record with a stamp, a nullable client id and an optional address.
 */
using System;

namespace shared;

public class RefRecord
{
	public int ID { get; set; }
	public int? ClientID { get; set; }
	public int RefID { get; set; }
	public DateTime Stamp { get; set; }
	public virtual ClientAddress ClientAddress { get; set; }
}
