namespace shared.client;

/// <summary>
/// The sign-in user of a client, filled in after loading.
/// </summary>
public class User
{
}
