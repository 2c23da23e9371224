// Stand-in for the templates library: decimal rounding.
namespace templates;

public static class XDecimal
{
    public static decimal Round(decimal value, int decimals) => Math.Round(value, decimals);

    /// <summary>
    /// Rounds down to the given decimals: 12.349 gives 12.34.
    /// </summary>
    public static decimal Floor(this decimal value, int decimals) => Math.Round(value, decimals, MidpointRounding.ToNegativeInfinity);
}
