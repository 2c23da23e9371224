// Stand-in for the templates library: string helpers.
using System.Globalization;

namespace templates;

public static class XString
{
    /// <summary>
    /// The first length characters; a shorter or null string is returned as it is.
    /// </summary>
    public static string Left(this string value, int length)
        => value == null || value.Length <= length ? value : value.Substring(0, length);

    /// <summary>
    /// Reads a dot or a comma as the decimal separator in any culture; blank or non-numeric text gives null.
    /// </summary>
    public static decimal? ToDecimal(this string value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return null;
        return decimal.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var result) ? result : null;
    }
}
