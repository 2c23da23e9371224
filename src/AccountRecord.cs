/*
 * Entity tying a record string and an optional sub-record to a managed account, with an Active
 * flag and an optional TransferTask link.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public class AccountRecord
{
	public int ID { get; set; }
	public int AccountID { get; set; }
	public virtual PaySysManagedAccount Account { set; get; }
	public string Record { get; set; }

	public int? TaskID { get; set; }
	public virtual TransferTask Task { get; set; }

	/// <summary>
	/// Действует
	/// </summary>
	public bool Active { get; set; }
	public string SubRecord { get; set; }
}
