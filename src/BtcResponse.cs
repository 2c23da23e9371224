/*
 * Generic Bitcoin RPC reply: typed result, error text and id, plus the raw request and response
 * text.
 */
namespace shared
{
    public class BtcResponse<T> : IBtcResponse
    {
        public T result { set; get; }
        public string error { set; get; }
        public string id { set; get; }
        public string RawRequest { set; get; }
        public string RawResponse { set; get; }
    }
}
