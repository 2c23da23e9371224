/*
 * Reads and writes CommandMessage frames on a stream: one type byte, a four-byte id, a four-byte
 * payload length, then the Content text encoded as UTF-16 little-endian. ReadMessage rebuilds the
 * message through the byte constructor, so the payload is parsed by type.
 */
using System;
using System.IO;
using System.Text;
using System.Text.Json;

namespace shared;

public class StreamMessage
{
	private Stream ioStream;
	private UnicodeEncoding streamEncoding;
	
	private byte[] idBytes;
	private byte[] lenBytes;

	public StreamMessage(Stream ioStream)
	{
		this.ioStream = ioStream;
		streamEncoding = new UnicodeEncoding();
		idBytes = new byte[4];
		lenBytes = new byte[4];
	}

	public CommandMessage ReadMessage()
	{
		int len = 0;
		int id = -1;

		// ReadByte returns -1 at end of stream, which this cast turns into type 255; the header
		// reads below then throw EndOfStreamException, as they do when the stream ends inside them.
		byte type = (byte)ioStream.ReadByte();
		// BitConverter uses the machine's byte order, so both ends must share it.
		ioStream.ReadExactly(idBytes, 0, 4);
		id = BitConverter.ToInt32(idBytes, 0);
		
		ioStream.ReadExactly(lenBytes, 0, 4);
		len = BitConverter.ToInt32(lenBytes, 0);
		if (len < 0)
			throw new InvalidDataException($"Invalid message length {len}");
		
		byte[] read_buffer = readPayload(len);
		
		string str = streamEncoding.GetString(read_buffer);

		return new CommandMessage(type, id, str);
	}

	private byte[] readPayload(int len)
	{
		using var payload = new MemoryStream();
		// Copies in chunks of at most 81920 bytes. If the stream ends early the loop stops and
		// returns a shorter payload without error; a length of 0 gives an empty array.
		byte[] chunk = new byte[Math.Min(len, 81920)];
		while (payload.Length < len)
		{
			int read = ioStream.Read(chunk, 0, (int)Math.Min(chunk.Length, len - payload.Length));
			if (read <= 0)
				break;
			payload.Write(chunk, 0, read);
		}
		return payload.ToArray();
	}

	public int WriteMessage(CommandMessage message)
	{
		byte[] buffer = streamEncoding.GetBytes(message.Content);
		int buffer_len = buffer.Length;

		ioStream.WriteByte((byte)message.Type);

		idBytes = BitConverter.GetBytes(message.ID);
		ioStream.Write(idBytes, 0, 4);

		lenBytes = BitConverter.GetBytes(buffer_len);
		ioStream.Write(lenBytes, 0, 4);
		
		ioStream.Write(buffer, 0, buffer_len);
		ioStream.Flush();
		// Bytes written are the payload plus the nine header bytes; Content {} is four UTF-16
		// bytes, so it returns 13.
		return (buffer.Length + 9);
	}
}
