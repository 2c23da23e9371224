/*
 * Defines a dialog field's label, validation pattern and base type.
 */
namespace shared;

public class ExchangeDialogFieldType
{
	public int ID { get; set; }
	public string Label { get; set; }
	public string Regex { get; set; }
	public DialogFieldBaseTypes BaseType { get; set; }
}
