/*
 * Client balance rows: the base holds a value and a credit in an optional currency, plus a
 * reference to the operation behind them, stored as a type and a numeric id. BalanceClient keys
 * the row by its PaySysAccount.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class BalanceClientBase
{
	public virtual int ID { get; set; }

	public CurrencyIds? CurrencyID { get; set; }

	public DateTime Stamp { get; set; }

	public decimal Value { get; set; }

	public decimal Credit { get; set; }

	public int OperationId { get; set; }

	public ObjectLinkTypes OperationType { get; set; }


	[NotMapped]
	public ObjectLink Operation
	{ 
		get { return new ObjectLink(OperationType, OperationId.ToString()); }
		// Null resets the id to 0 and the type to Unknown. A LinkId that is not an integer keeps
		// the previous OperationId but still updates OperationType.
		set 
		{ 
			if (value == null)
				OperationId = 0;
			else
			{
				var hasId = int.TryParse(value.LinkId ?? "", out int id);
				if (hasId)
					OperationId = id;
            }
			OperationType = value == null ? ObjectLinkTypes.Unknown : value.Type;
		}
	}
}

public class BalanceClient : BalanceClientBase
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [ForeignKey("Account")]
	public override int ID { get; set; }
	
    [JsonIgnore]
    [Required]
	public virtual PaySysAccount Account { set; get; }

	public virtual Currency Currency { set; get; }
}

public class ClientBalancesByCurrency
{
	public CurrencyIds CurrencyId { get; set; }
	public decimal ClientBalance { get; set; }
	public decimal BalancePrice { get; set; }
}
