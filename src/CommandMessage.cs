/*
 * Message passed between processes: a type, an id and a payload object, with Content as the
 * payload's JSON text. Setting Content parses the text into the payload class that Type selects,
 * so Type must be set first.
 */
using shared;
using System.Text.Json;
using templates;

namespace shared
{
	public class CommandMessage
	{
		public int ID { get; set; }
		public CommandMessageTypes Type { get; set; }
		public string Content
		{
			get { return JsonSerializer.Serialize(Message); }
			set
            {
				// Types without a case keep the raw string as Message. Reading Content then
				// serializes that string, so the text hi comes back quoted as a JSON string.
				switch (Type)
				{
					case CommandMessageTypes.Init:
						Message = JsonSerializer.Deserialize<BrowserInfo>(value);
					break;

					case CommandMessageTypes.BrowserAction:
						Message = JsonSerializer.Deserialize<BrowserActionCommand>(value);
					break;

					case CommandMessageTypes.ApiResponse:
						Message = JsonSerializer.Deserialize<Result<object>>(value);
					break;

					default:
						Message = value;
					break;
				}
			}
		}
		public object Message { get; set; }
		
		public CommandMessage(CommandMessageTypes type, int id, object message)
		{
			Type = type;
			ID = id;
			Message = message;
		}

		public CommandMessage(byte type, int id, string message)
		{
			Type = (CommandMessageTypes)type;
			Content = message;
			ID = id;
		}
	}
}
