namespace shared.client;

/// <summary>
/// Payment account as clients see it.
/// </summary>
public class VPaySysAccount
{
}
