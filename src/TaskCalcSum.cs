/*
 * Pairs a transfer task with an old and a new sum.
 */
namespace shared;

public class TaskCalcSum
{
	public TransferTask task { get; set; }
	public decimal oldsum { get; set; }
	public decimal newsum { get; set; }
}
