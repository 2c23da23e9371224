/*
 * Shared anchored patterns that match a whole email string or a phone number of 10 to 14 digits.
 */
using System.Text.RegularExpressions;

namespace shared
{
    public static class Regulars
    {
        public static readonly Regex Email = new Regex(@"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
        public static readonly Regex Phone = new Regex(@"^(\s*)?(\+)?([- _():=+]?\d[- _():=+]?){10,14}(\s*)?$");
    }
}
