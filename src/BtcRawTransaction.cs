/*
 * Bitcoin RPC shapes: a transaction input reference, and the results of funding and of signing a
 * raw transaction.
 */
using System.Collections.Generic;

namespace shared;

public class BtcInputs
{
	public string txid;
	public int vout;
	public int sequence;
}

public class BtcFundTransactionResult
{
	public string hex;
	public decimal fee;
	public int changepos;
}

public class BtcSignTransactionResult
{
	public string hex;
	public bool complete;
	public Dictionary<string, object> errors;
}
