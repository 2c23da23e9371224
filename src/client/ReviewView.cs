namespace shared.client;

/// <summary>
/// Review as clients see it; My marks the reader's own review.
/// </summary>
public class ReviewView
{
    public int ID { get; set; }
    public DateTime Stamp { get; set; }
    public string Nick { get; set; }
    public string Post { get; set; }
    public int Stars { get; set; }
    public bool My { get; set; }
}
