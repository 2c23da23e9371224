/*
 * System.Text.Json converters: one reads an object that arrives as a JSON string containing JSON,
 * and the other writes DateTime values as UTC text to whole seconds.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace shared;

public class CourseInfoListConverter : JsonConverter<object>
{
	public override object Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		return JsonSerializer.Deserialize(reader.GetString(), typeToConvert, options);
	}

	public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
	{
		if (value == null)
			return;
		JsonSerializer.Serialize(writer, value, options);
	}
}

public class DateTimeConverter : JsonConverter<DateTime>
{
	public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// Parses with the current culture; text ending in Z is converted to local time.
		return DateTime.Parse(reader.GetString());
	}

    public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
    {
		// Local and unspecified values are shifted to UTC and fractions are dropped, so 12:00:05.9
		// UTC is written with the time 12:00:05Z.
		writer.WriteStringValue(value.ToUniversalTime().ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ssZ"));
    }
}
