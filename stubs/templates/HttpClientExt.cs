// Stand-in for the templates library: a synchronous HTTP client.
using System.Net.Http.Headers;

namespace templates;

public class HttpClientExt
{
    public const string JsonContentType = "application/json";

    static readonly HttpClient client = new();

    /// <summary>
    /// Sent as the Accept header.
    /// </summary>
    public string DefaultContentType { get; set; }

    /// <summary>
    /// Success is true for a 2xx answer, with the body in Response; a server that can't be reached
    /// gives Success false.
    /// </summary>
    public Result<string> Get(Uri uri)
    {
        using var request = new HttpRequestMessage(HttpMethod.Get, uri);
        if (DefaultContentType != null)
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(DefaultContentType));
        try
        {
            using var response = client.Send(request);
            using var reader = new StreamReader(response.Content.ReadAsStream());
            return new Result<string> { Success = response.IsSuccessStatusCode, Response = reader.ReadToEnd() };
        }
        catch (Exception x) when (x is HttpRequestException or TaskCanceledException)
        {
            return new Result<string> { Success = false };
        }
    }
}
