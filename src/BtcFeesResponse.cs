/*
 * Fee estimate from a Bitcoin node: the fee rate and the number of blocks it targets.
 */
namespace shared;

public class BtcFeesResponse
{
	public decimal feerate { get; set; }
	public int blocks { get; set; }
}
