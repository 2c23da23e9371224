/*
 * Join row giving a contact a typed role on an exchange; CloneData copies both ids and the type
 * but not the navigation entities.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public class ExchangeContact
{
	public int ExchangeID { get; set; }
	public virtual Exchange  Exchange { get; set; }

	public int ContactID { get; set; }
	public virtual Contact Contact { get; set; }

	public ContactType Type { get; set; }

	public ExchangeContact CloneData()
	{
		return new ExchangeContact
		{
			ExchangeID = ExchangeID,
			ContactID = ContactID,
			Type = Type
		};
	}

}
