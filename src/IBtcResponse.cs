namespace shared
{
    /// <summary>
    /// Read-only view of a response: its error and id plus the raw request and response text.
    /// </summary>
    public interface IBtcResponse
    {
        string error {
            get;
        }

        string id {
            get;
        }

        string RawRequest {
            get;
        }

        string RawResponse {
            get;
        }
    }
}
