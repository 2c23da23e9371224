// Stand-in for the templates library: the outcome of a call.
namespace templates;

public class Result<T>
{
    public bool Success { get; set; }
    public T Response { get; set; }
}
