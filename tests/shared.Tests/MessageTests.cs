/*
 * Tests that typed command messages survive being framed onto a stream and read back, even when
 * reads deliver one byte at a time. Also checks the Bitcoin record helpers, the JSON round trip of
 * transfer extras, the SMS gateway and loader over loopback HTTP, and two custom JSON converters.
 * Each test builds its own stream, gateway or objects and asserts on the values that come back.
 * FreePort, TrickleStream and Stamped are helpers used only by these tests.
 */
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Serialization;
using templates;

public class MessageTests
{
    [Fact]
    public void BrowserCommandsCrossAStream()
    {
        // Writer and reader share this one MemoryStream, so the test covers framing alone, with no
        // network in between.
        using var stream = new MemoryStream();
        var writer = new StreamMessage(stream);
        // The three messages carry three different payload types, so the reader must tell the
        // types apart from the frame itself.
        writer.WriteMessage(new CommandMessage(CommandMessageTypes.Init, 1, new BrowserInfo { Name = "b1", RemotingPort = 9222 }));
        writer.WriteMessage(new CommandMessage(CommandMessageTypes.BrowserAction, 2, new BrowserActionCommand { Type = BrowserActionTypes.Navigate, Parameters = ["about:blank"] }));
        writer.WriteMessage(new CommandMessage(CommandMessageTypes.ApiResponse, 3, new Result<object> { Success = true, Response = "ok" }));
        // Rewinding is required because writing leaves the position at the end, and a read from
        // there would find no header. A second StreamMessage does the reading, so nothing carries
        // over from the writer except the bytes.
        stream.Position = 0;
        var reader = new StreamMessage(stream);

        var init = reader.ReadMessage();
        Assert.Equal((CommandMessageTypes.Init, 1), (init.Type, init.ID));
        Assert.Equal((9222, "b1"), (Assert.IsType<BrowserInfo>(init.Message).RemotingPort, ((BrowserInfo)init.Message).Name));
        var action = Assert.IsType<BrowserActionCommand>(reader.ReadMessage().Message);
        Assert.Equal((BrowserActionTypes.Navigate, "about:blank"), (action.Type, action.Parameters.Single()));
        var api = Assert.IsType<Result<object>>(reader.ReadMessage().Message);
        Assert.True(api.Success);
        // Response is typed as object, so after the JSON round trip it is compared through
        // ToString rather than as a string.
        Assert.Equal("ok", api.Response.ToString());
    }

    [Fact]
    public void StreamFraming_LongAndUntypedMessages()
    {
        using var stream = new MemoryStream();
        // A long run of a non-ASCII character gives a large, multi-byte payload that cannot come
        // back in one small read.
        var text = new string('я', 60000);
        var written = new StreamMessage(stream).WriteMessage(new CommandMessage(CommandMessageTypes.BrowserAction, 7, new BrowserActionCommand { Description = text }));
        // WriteMessage returns the byte count it wrote, and on an empty stream that count equals
        // the whole stream length.
        Assert.Equal(stream.Length, written);
        // A new StreamMessage appends the second frame after the first, because the stream
        // position was left at the end of the first write.
        new StreamMessage(stream).WriteMessage(new CommandMessage(CommandMessageTypes.CloseApp, 8, "bye"));

        stream.Position = 0;
        var reader = new StreamMessage(stream);
        Assert.Equal(text, ((BrowserActionCommand)reader.ReadMessage().Message).Description);
        var close = reader.ReadMessage();
        // A payload with no registered type comes back as its raw JSON text, quotes included, not
        // as the original string.
        Assert.Equal((8, "\"bye\""), (close.ID, close.Message));

        // A network stream may hand the header over a byte at a time.
        var pieces = new StreamMessage(new TrickleStream(stream.ToArray()));
        // TrickleStream replays the same bytes, so both messages must decode the same way even
        // when every Read returns a single byte.
        Assert.Equal(text, ((BrowserActionCommand)pieces.ReadMessage().Message).Description);
        Assert.Equal("\"bye\"", pieces.ReadMessage().Message);

        // The stream is cleared and filled with a hand-made header. ReadMessage rejects it with
        // InvalidDataException rather than trying to allocate or read a body.
        stream.SetLength(0);
        stream.Write([1, 0, 0, 0, 0, 255, 255, 255, 255]);
        stream.Position = 0;
        Assert.Throws<InvalidDataException>(() => reader.ReadMessage());
        // The peer closed in the middle of a header.
        stream.SetLength(3);
        stream.Position = 0;
        // With only three bytes the header is incomplete, so the read fails with
        // EndOfStreamException instead of returning a partial message.
        Assert.Throws<EndOfStreamException>(() => reader.ReadMessage());
    }

    /// <summary>
    /// Caps both Read overloads at one byte per call, so any reader that assumes one Read fills the
    /// whole buffer fails the framing test.
    /// </summary>
    class TrickleStream(byte[] data) : MemoryStream(data)
    {
        public override int Read(byte[] buffer, int offset, int count) => base.Read(buffer, offset, Math.Min(count, 1));
        public override int Read(Span<byte> buffer) => base.Read(buffer[..Math.Min(buffer.Length, 1)]);
    }

    [Fact]
    public void BitcoinRecords()
    {
        // 86400 seconds is exactly one day after the epoch, so the result is midnight of the next
        // day with Kind set to Utc.
        var time = BtcTransactionRecord.EpochToDateTime(86400);

        Assert.Equal(new DateTime(1970, 1, 2), time);
        Assert.Equal(DateTimeKind.Utc, time.Kind);
        Assert.Equal(86400, BtcTransactionRecord.DateTimeToEpoch(time));

        // TxID joins txid and vout with a dash, so "ab" and 1 give "ab-1".
        var record = new BtcTransactionRecord { txid = "ab", vout = 1, bip125replaceable = "yes", blocktime = 86400 };
        Assert.Equal("ab-1", record.TxID);
        Assert.Equal(DateTimeKind.Utc, record.BlockTime.Kind);
        Assert.True(record.Replaceable);
        // Replaceable maps "yes" to true and "no" to false, and any other text, such as "unknown",
        // to null.
        Assert.Null(new BtcTransactionRecord { bip125replaceable = "unknown" }.Replaceable);
        Assert.False(new BtcTransactionRecord { bip125replaceable = "no" }.Replaceable);
        var same = new BtcTransactionRecord { txid = "ab", vout = 1, bip125replaceable = "yes", blocktime = 86400 };
        // Equal compares State too, so the two records stop matching once one of them is marked
        // Confirmed.
        Assert.True(record.Equal(same));
        same.State = BtcTransactionStates.Confirmed;
        Assert.False(record.Equal(same));

        var task = new BtcTask { Description = "old" };
        // Captured before ChangeState, so Stamp must lie between this moment and the check.
        // ChangeState also returns true and clears Description.
        var before = DateTime.Now;
        Assert.True(task.ChangeState(BtcTaskStates.Sended));
        Assert.Equal((BtcTaskStates.Sended, null), (task.State, task.Description));
        Assert.InRange(task.Stamp, before, DateTime.Now);
    }

    [Fact]
    public void TransferExtrasJson()
    {
        // The constructor takes txid, block number, confirmations and the processing flag from the
        // CrypTransaction, and ByteFee is set apart from it.
        var extras = new CrypTransferExtras(new CrypTransaction { txid = "tx", block_number = 5, confirmations = 3, is_processing_complete = 1 }) { ByteFee = 2 };

        // ToString and FromString form a text round trip. BlockChainTime was never set, so it
        // comes back as DateTime.MinValue.
        var back = CrypTransferExtras.FromString(extras.ToString());

        Assert.Equal(("tx", 5, 3, 1, 2m, DateTime.MinValue), (back.NumDoc, back.BlockNumber, back.Confirmations, back.IsProcessingComplete, back.ByteFee, back.BlockChainTime));
        // Blank input does not throw; it yields an object whose BlockNumber keeps its default of
        // zero.
        Assert.Equal(0, CrypTransferExtras.FromString(" ").BlockNumber);
        Assert.Equal("doc", TransferExtras.FromString(new TransferExtras { NumDoc = "doc" }.ToString()).NumDoc);
    }

    /// <summary>
    /// Binding port zero lets the OS pick a free loopback port. The listener is stopped at once so
    /// the SMS gateway can bind that port.
    /// </summary>
    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void SmsLoadingFromTheGateway()
    {
        // The gateway listens on this prefix, and a message's phone number is the path segment
        // that follows it.
        var prefix = $"http://127.0.0.1:{FreePort()}/sms/";
        var gateway = new SmsGateway.Gateway(prefix);
        gateway.Start();
        try
        {
            // Starting one second early keeps the gateway's receive stamp inside the range checked
            // below.
            var started = DateTime.Now.AddSeconds(-1);
            using var http = new HttpClient();
            // Posts one SMS as JSON to the phone's URL, and the call fails the test if the gateway
            // does not answer with success.
            http.PostAsync(prefix + "+79001112233", new StringContent(JsonSerializer.Serialize(new SmsMessage { Content = "Код 1234", Code = "1234", Sender = "Bank" }))).Result.EnsureSuccessStatusCode();
            var loader = new SmsLoader(prefix);

            // GetSMS filters by start time and phone number, waiting at most the given timeout,
            // and PhoneNumber is filled from the URL path.
            var sms = Assert.Single(loader.GetSMS(started, "+79001112233", TimeSpan.FromSeconds(5)));

            Assert.Equal(("1234", "Код 1234", "+79001112233"), (sms.Code, sms.Content, sms.PhoneNumber));
            Assert.InRange(sms.ReceiveStamp, started, DateTime.Now);
            // Without arguments GetSMS returns every stored message, which here is only the one
            // that was posted.
            Assert.Single(loader.GetSMS());
            Assert.Empty(loader.GetSMS(started, "+79004445566", TimeSpan.FromSeconds(1)));
            // A start time in the future excludes the stored message even though its phone number
            // matches.
            Assert.Empty(loader.GetSMS(DateTime.Now.AddMinutes(1), "+79001112233", TimeSpan.FromSeconds(1)));
        }
        finally
        {
            gateway.Stop();
        }
        // After Stop, a new loader on the same prefix gets an empty list rather than an exception.
        Assert.Empty(new SmsLoader(prefix).GetSMS());
    }

    /// <summary>
    /// Carries one property for each converter under test, so each can be serialized and read
    /// through a real object.
    /// </summary>
    class Stamped
    {
        [JsonConverter(typeof(DateTimeConverter))]
        public DateTime At { get; set; }

        [JsonConverter(typeof(CourseInfoListConverter))]
        public object Lines { get; set; }
    }

    [Fact]
    public void JsonConverters()
    {
        var at = new DateTime(2026, 12, 14, 10, 30, 15, DateTimeKind.Utc);

        // A local time goes in, and the converter writes it in UTC with a trailing Z.
        var json = JsonSerializer.Serialize(new Stamped { At = at.ToLocalTime() });
        Assert.Contains("\"At\":\"2026-12-14T10:30:15Z\"", json);
        // Reading gives back the same instant, which is compared after conversion to UTC.
        Assert.Equal(at, JsonSerializer.Deserialize<Stamped>(json).At.ToUniversalTime());

        // The input holds the list as a JSON string containing JSON, and the converter parses it
        // into a JsonElement array.
        var lines = (JsonElement)JsonSerializer.Deserialize<Stamped>("{\"Lines\":\"[{\\\"Sum\\\":5}]\"}").Lines;
        Assert.Equal(5, lines[0].GetProperty("Sum").GetInt32());
        // On writing, the converter emits the array directly instead of as a quoted string.
        Assert.Contains("\"Lines\":[{\"Sum\":5}]", JsonSerializer.Serialize(new Stamped { Lines = lines }));
    }
}
