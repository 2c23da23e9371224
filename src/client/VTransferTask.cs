namespace shared.client;

/// <summary>
/// Transfer task as clients see it.
/// </summary>
public class VTransferTask
{
}
