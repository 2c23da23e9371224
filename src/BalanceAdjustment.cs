/*
 * Records one change to a managed account's balance in one currency, with its stamp, price and
 * type. It links to an owner, a manager, a pay system, a cost line and transfer tasks. Foreign-key
 * ids sit beside their virtual navigation properties, and CloneData copies the scalar values and
 * ids onto another instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class BalanceAdjustment : ReferenceObject<int>
{
	[NotMapped]
	public override ObjectLinkTypes TypeId => ObjectLinkTypes.BalanceAdjustment;

	public string Description { get; set; }
	public DateTime Stamp { get; set; }

	public int AccountID { get; set; }
	public virtual PaySysManagedAccount Account { get; set; }

	public CurrencyIds CurrencyID { get; set; }
	public virtual Currency Currency { get; set; }

	public decimal DeltaValue { get; set; }
	public decimal Price { get; set; }
	public BalanceAdjustmentTypes Type { get; set; }

	public virtual CostCalculationLine CostCalculationLine { get; set; }

	public virtual Client Owner { get; set; }
	public int OwnerID { get; set; }

	public virtual ICollection<TransferTask> TransferTasks { get; set; }

	public virtual Client Manager { get; set; }
	public int? ManagerID { get; set; }

	public virtual PaySysInfo PaySystem { get; set; }
	public PaySystemIds PaySystemID { get; set; }

	/// <summary>
	/// Not stored and not serialized; each read builds a new Money from DeltaValue, CurrencyID and
	/// the Currency entity.
	/// </summary>
	[NotMapped]
	[JsonIgnore]
	public Money Delta { get { return new Money(DeltaValue, CurrencyID, Currency); } }

	/// <summary>
	/// Fills other, or a new instance when other is null, and returns it; navigation properties and
	/// collections on the target are left as they were.
	/// </summary>
	public BalanceAdjustment CloneData(BalanceAdjustment other = null)
    {

        if (other == null)
            other = new BalanceAdjustment();

        other.Description = Description;
        other.Stamp = Stamp;
		other.AccountID = AccountID;

        other.CurrencyID = CurrencyID;
        other.DeltaValue = DeltaValue;
        other.Price = Price;
        other.Type = Type;
        other.OwnerID = OwnerID;
        other.ManagerID = ManagerID;
        other.PaySystemID = PaySystemID;
		other.AccountID = AccountID;

		return other;

    }


}
