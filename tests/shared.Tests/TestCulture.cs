using System.Globalization;
using System.Runtime.CompilerServices;

static class TestCulture
{
    /// <summary>
    /// Numbers are written with the culture's separators, so the tests run with the invariant one.
    /// </summary>
    [ModuleInitializer]
    internal static void Invariant() => CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
}
