/*
 * InfoPageHead adds visibility, sort order and a name to InfoPageHeadPublic, and InfoPage extends
 * it with the page text.
 */
namespace shared;
//*************************
public class InfoPageHead : InfoPageHeadPublic
{
    public bool Visible { get; set; }
    public int Order { get; set; }
    public string Name { get; set; }
}
//*************************
public class InfoPage : InfoPageHead
{
    public string Text { get; set; }
}
//*************************
