/*
 * Browser action message: action type, state, description, and lists of string parameters and
 * results.
 */
using System.Collections.Generic;

namespace shared;

public class BrowserActionCommand
{
	public BrowserActionTypes Type { get; set; }

	public BrowserActionStates State { get; set; }

	public string Description { get; set; }

	public List<string> Parameters { get; set; }

	public List<string> Results { get; set; }
}
