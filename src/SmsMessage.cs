/*
 * An SMS record with format, content, code, phone number, sender and two timestamps, Stamp and
 * ReceiveStamp.
 */
using System;

namespace shared;

public class SmsMessage
{
	public int ID { get; set; }

	public MessageFormats Format { get; set; }

	public string Content { get; set; }

	public string Code { get; set; }

    public DateTime Stamp { get; set; }

	public string PhoneNumber { get; set; }

	//полное наименование отправителя из сообщения
	public string Sender { get; set; }

	public DateTime ReceiveStamp { get; set; }
}
