/*
 * Bundles an exchange, a code, a description and the states listed in NextActions.
 */
using System.Collections.Generic;

namespace shared;

public class ExchangeManage
{
	public List<ExchangeStates> NextActions { get; set; }
	public Exchange Exchange { get; set; }
	public ExchangeCreateCodes Code { get; set; }
	public string Description { get; set; }
}
