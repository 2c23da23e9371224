/*
 * Entity for a Bitcoin task to an address, with an amount and a per-byte fee. It tracks the
 * transaction id, a description and a state that starts at Wait.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using templates;

namespace shared;

public class BtcTask
{
	public int ID { get; set; }

	[Column(TypeName = "varchar(64)")]
	public string TxID { get; set; }

    public string Description { get; set; }

	[Column(TypeName = "varchar(20)")]
	public string ClientID { get; set; }

	public DateTime Created { get; set; }

	public DateTime Stamp { get; set; }

	public string Address { get; set; }

	public decimal Amount { get; set; }

	public BtcTaskStates State { get; set; } = BtcTaskStates.Wait;

	public int ByteFee { get; set; }

	/// <summary>
	/// Always returns true. The description is overwritten even when omitted, so an earlier one is
	/// cleared, and Stamp moves to Time.Now while Created is untouched.
	/// </summary>
	public bool ChangeState(BtcTaskStates state, string description = null)
    {
		State = state;
		Description = description;
		Stamp = Time.Now;
		return true;
    }
}
