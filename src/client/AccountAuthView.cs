/*
 * Carries one account ownership attempt to the client as settable properties only, with no logic
 * or checks between them.
 */
namespace shared.client;

/// <summary>
/// Account ownership attempt as clients see it.
/// </summary>
public class AccountAuthView
{
    public int Account { get; set; }
    public string Record { get; set; }
    public string SubRecord { get; set; }
    public bool Authorized { get; set; }
    public int Exchange { get; set; }
    /// <summary>
    /// Nullable, unlike the other numbers, so an attempt can come with no task number.
    /// </summary>
    public int? Task { get; set; }
    public AccountAuthTypes Type { get; set; }
    public AccountAuthStates State { get; set; }
    public string Message { get; set; }
}
