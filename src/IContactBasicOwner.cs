namespace shared
{
    /// <summary>
    /// Requires a readable, writable Presentation string and ContentStorage string.
    /// </summary>
    public interface IContactBasicOwner
    {
        string Presentation { get; set; }

        string ContentStorage { get; set; }
    }
}
