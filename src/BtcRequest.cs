/*
 * JSON-RPC 1.0 request to a Bitcoin node; Params serializes under the key params.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace shared;

public class BtcRequest
{
	public string? id;
	public string method;
	public string jsonrpc = "1.0";
	[JsonPropertyName("params")]
	public List<object> Params = new();
}
