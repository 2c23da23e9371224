// Stand-in for the SMS gateway that SmsLoader polls: it keeps the messages posted to it and lists
// them by phone over HTTP.
//   POST {prefix}{phone} with a JSON SmsMessage stores it for that phone, stamped on arrival.
//   GET {prefix}{phone}?stamp=yyyy-MM-ddTHH:mm:ss lists that phone's messages received since the stamp.
//   GET {prefix} lists all it holds.
using System.Net;
using System.Text.Json;
using shared;

namespace SmsGateway;

public class Gateway(string prefix)
{
    public const string DefaultPrefix = "http://127.0.0.1:5090/sms/";

    readonly HttpListener listener = new();
    readonly List<SmsMessage> messages = [];

    public static void Main(string[] args)
    {
        var prefix = args.Length > 0 ? args[0] : DefaultPrefix;
        new Gateway(prefix).Start();
        Console.WriteLine("SMS gateway stand-in listening on " + prefix);
        Thread.Sleep(Timeout.Infinite);
    }

    public void Start()
    {
        listener.Prefixes.Add(prefix);
        listener.Start();
        Task.Run(serve);
    }

    public void Stop() => listener.Close();

    void serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception x) when (x is HttpListenerException or ObjectDisposedException)
            {
                return;
            }
            using var response = context.Response;
            var request = context.Request;
            var phone = Uri.UnescapeDataString(request.Url.AbsolutePath.Substring(new Uri(prefix).AbsolutePath.Length));
            object answer;
            if (request.HttpMethod == "POST" && phone != "")
            {
                var message = JsonSerializer.Deserialize<SmsMessage>(request.InputStream);
                message.PhoneNumber = phone;
                message.Stamp = message.ReceiveStamp = DateTime.Now;
                messages.Add(message);
                answer = message;
            }
            else if (request.HttpMethod == "GET")
            {
                var stamp = DateTime.TryParse(request.QueryString["stamp"], out var since) ? since : DateTime.MinValue;
                answer = messages.Where(m => (phone == "" || m.PhoneNumber == phone) && m.ReceiveStamp >= stamp).ToList();
            }
            else
            {
                response.StatusCode = 400;
                continue;
            }
            response.ContentType = "application/json";
            JsonSerializer.Serialize(response.OutputStream, answer);
        }
    }
}
