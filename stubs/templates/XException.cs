// Stand-in for the templates library: exception tracing.
using System.Diagnostics;

namespace templates;

public static class XException
{
    /// <summary>
    /// Writes the message of the exception and of each inner exception to Trace.
    /// </summary>
    public static void MessageTrace(Exception exception)
    {
        for (var x = exception; x != null; x = x.InnerException)
            Trace.WriteLine(x.Message);
    }
}
