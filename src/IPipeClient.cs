using System.IO.Pipes;

namespace shared
{
    /// <summary>
    /// Wraps a named-pipe client stream that trades one CommandMessage for a returned one, tracks a
    /// message id and closes.
    /// </summary>
    public interface IPipeClient
    {
        NamedPipeClientStream Client { get; }

        int MessageId { get; }

        CommandMessage Exchange(CommandMessage command);
        void Close();
        bool IsConnected { get; }
    }
}
