/*
 * A message step of an exchange with a type and subtype, visibility, activity and read flags,
 * created and updated stamps, a message, an error and a list of input fields.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class ExchangeDialog
{
	public int ID { get; set; }
	public int ExchangeID { get; set; }
	public virtual Exchange Exchange { get; set; }
	/// <summary>
	/// Null when the dialog is not tied to a transfer task.
	/// </summary>
	public int? TaskID { get; set; }
	public virtual TransferTask Task { get; set; }
	public ExchangeDialogTypes Type { get; set; }
    public ushort Subtype { get; set; }
	public bool Visible { get; set; }
	public bool Active { get; set; }
	public bool Readed { get; set; }
	public DateTime Created { get; set; }
	public DateTime Updated { get; set; }
	public string Message { get; set; }
	public string Error { get; set; }

	public virtual List<ExchangeDialogField> Fields { get; set; }
}
