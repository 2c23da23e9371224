/*
 * Extends the page header with the page body in Text.
 */
namespace shared;

public class InfoPagePublic : InfoPageHeadPublic
{
	public string Text { get; set; }
}
