namespace shared;

/// <summary>
/// One line of CurrencyFlat.RegexLines, kept as JSON in AccountRegexStorage.
/// </summary>
public class AccountRegexLine
{
    public string Title { get; set; }
    public string Desc { get; set; }
}
