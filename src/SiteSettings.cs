/*
 * Holds site-wide switches for payouts, processing and new exchanges, along with reserve figures
 * and a Changer client.
 */
using System.Text.Json.Serialization;

namespace shared;

public class SiteSettings
{
    public bool ActiveOut { get; set; }
    public bool ActiveProcess { get; set; }
    public bool ActiveCreateExchange { get; set; }
    public decimal Reserves { get; set; }
    public decimal ReservesAll { get; set; }
    public decimal ReadedReserves { get; set; }
    /// <summary>
    /// Changer is left out when the settings are written to or read from JSON.
    /// </summary>
    [JsonIgnore]
    public Client Changer { get; set; }
}
