/*
 * One input value of a dialog, with numeric, string and time columns side by side; its field type
 * supplies the label, the Regex and the base type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public class ExchangeDialogField
{
	public int ID { get; set; }
	public int DialogID { get; set; }
	public virtual ExchangeDialog Dialog { get; set; }
	public int TypeID { get; set; }
	public virtual ExchangeDialogFieldType Type { get; set; }
	public bool Visible { get; set; }
	public bool Active { get; set; }
	public decimal NumberValue { get; set; }
	public string StringValue { get; set; }
	public DateTime TimeValue { get; set; }
}
