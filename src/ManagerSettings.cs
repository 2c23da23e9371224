/*
 * Holds what one manager works with: an own domain, base and display currencies with a display
 * price, the manager's client, settings keyed by string, and role names.
 */
using shared.client;

namespace shared;

public class ManagerSettings
{
    public ManagerSettings()
    {
    }

    public int OwnDomain { get; set; }


    public Currency BaseCurrency { get; set; }

    public Currency DisplayBaseCurrency { get; set; }

    public decimal? DisplayBaseCurrencyPrice { get; set; }

    public Client Manager { get; set; }

    public Dictionary<string, Settings> Settings { get; set; }

    public string RecipientRole { get; set; }

    /// <summary>
    /// Roles starts as an empty list, so it is not null unless it is reassigned.
    /// </summary>
    public List<string> Roles { get; set; } = [];
}
