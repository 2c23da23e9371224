/*
 * Fetches SMS messages from an HTTP service at baseUrl. One overload polls for a phone number's
 * messages since a given time until some arrive or a timeout passes, and the other makes a single
 * request. Both return an empty list when the request fails or yields no messages.
 */
using System.Text.Json;
using templates;

namespace shared;

public class SmsLoader(string baseUrl)
{
    protected string baseUrl = baseUrl;

    public virtual IEnumerable<SmsMessage> GetSMS(DateTime operationStarted, string phoneNumber, TimeSpan? timeout = null)
    {
        if (timeout == null)
            timeout = TimeSpan.FromSeconds(45);

        HttpClientExt httpClient = new()
        {
            DefaultContentType = HttpClientExt.JsonContentType,
        };

        // The phone number is appended to baseUrl, and the start time is sent as
        // "yyyy-MM-ddTHH:mm:ss" without an offset.
        var uriString = baseUrl + phoneNumber + "?stamp=" + operationStarted.ToString("yyyy-MM-dd'T'HH:mm:ss");
        Uri uri = new(uriString);

        DateTime stamp = DateTime.Now;

        // This loop blocks the thread. It makes one request, then pauses for one second, and stops
        // at the first non-empty list or once the timeout has passed.
        while (DateTime.Now - stamp < timeout)
        {
            var r = httpClient.Get(uri);
            if (r.Success)
            {
                var msg = JsonSerializer.Deserialize<IEnumerable<SmsMessage>>(r.Response);
                if (msg.Count() > 0)
                    return msg;
            }
            Thread.Sleep(1000);
        }

        return new List<SmsMessage>();
    }

    public virtual List<SmsMessage> GetSMS()
    {
        HttpClientExt httpClient = new()
        {
            DefaultContentType = HttpClientExt.JsonContentType,
        };

        Uri uri = new(baseUrl ?? "");

        var r = httpClient.Get(uri);
        if (r.Success)
        {
            var msg = JsonSerializer.Deserialize<List<SmsMessage>>(r.Response);
            if (msg.Count() > 0)
                return msg;
        }

        return [];
    }
}
