/*
 * Balance stores one account's operative, blocked and last-read amounts in a single currency and
 * exposes them as Money views. BalanceDelta copies a balance and, through Calc, holds its
 * differences from an earlier one. BalancesByCurrency is a plain per-currency total.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class Balance
{
    /// <summary>
    /// Not database-generated: the key is the owning account's ID, so each account has at most one
    /// Balance row.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [ForeignKey("Account")]
    public int ID { get; set; }

    [JsonIgnore]
    public virtual PaySysManagedAccount Account { get; set; }

    public CurrencyIds CurrencyID { get; set; }
    public virtual Currency Currency { get; set; }

    public DateTime Stamp { get; set; }

    /// <summary>
    /// доступно операционно
    /// </summary>
    public decimal OperativeValue { get; set; }

    /// <summary>
    /// Заблокировано
    /// </summary>
    public decimal BlockedValue { get; set; }


    /// <summary>
    /// вычисляемое, межформатное
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    public Money Operative
    {   
    	get => new Money(OperativeValue, CurrencyID, Currency);
	    // Setting Operative also sets the currency of the whole balance, so Blocked and Readed are
	    // then read in that currency too.
	    set
    	{
    		OperativeValue = value.Sum;
    		Currency = value.Currency;
    		CurrencyID = value.CurrencyID;
    	}
    }

    /// <summary>
    /// вычисляемое, межформатное
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    public Money Blocked
    {   
    	get => new Money(BlockedValue, CurrencyID, Currency);
	    set
    	{
    		BlockedValue = value.Sum;
    		Currency = value.Currency;
    		CurrencyID = value.CurrencyID;
    	}
    }

    /// <summary>
    /// Operative minus blocked: 100 operative with 30 blocked gives 70, and it goes negative if
    /// more is blocked than held.
    /// </summary>
    [NotMapped]
    [JsonIgnore]
	public Money Free => new Money(OperativeValue - BlockedValue, CurrencyID, Currency);

    public decimal? ReadedValue { get; set; }

    [NotMapped]
	[JsonIgnore]
	public Money Readed
    {
    	// Null while nothing has been read; assigning null is ignored, so ReadedValue cannot be
    	// cleared through this property.
    	get => ReadedValue == null ? null : new Money((decimal)ReadedValue, CurrencyID, Currency);
    	set
    	{
    		if (value == null)
    			return;
    		ReadedValue = value.Sum;
    		Currency = value.Currency;
    		CurrencyID = value.CurrencyID;
    	}
    }

	public virtual TransferTask TransferTask { get; set; }
	public int? TransferTaskID { get; set; }


	/// <summary>
	/// Copies key, currency id and the three values into other and returns it; Stamp, the Currency
	/// navigation and the task link are not copied.
	/// </summary>
	public Balance CloneData(Balance other)
    {
        other.ID = ID;
        other.CurrencyID = CurrencyID;
		return CloneValues(other);
    }

    public Balance CloneValues(Balance other)
    {
        other.OperativeValue = OperativeValue;
        other.BlockedValue = BlockedValue;
        other.ReadedValue = ReadedValue;
		return other;
    }
}

public class BalanceDelta : Balance
{
	public decimal OperativeDelta { get; set; }
	public decimal BlockedDelta { get; set; }
	public decimal ReadedDelta { get; set; }

	public BalanceDelta() 
	{
	}

	public BalanceDelta(Balance balance)
	{
        ID = balance.ID;
        CurrencyID = balance.CurrencyID;
        OperativeValue = balance.OperativeValue;
        BlockedValue = balance.BlockedValue;
        ReadedValue = balance.ReadedValue;
        Stamp = balance.Stamp;
        TransferTaskID = balance.TransferTaskID;
        TransferTask = balance.TransferTask;
    }

    /// <summary>
    /// prev must not be null. A missing read value counts as zero, so a prev ReadedValue of null
    /// and a current 5 give ReadedDelta 5.
    /// </summary>
    public void Calc(Balance prev)
	{
		OperativeDelta = OperativeValue - prev.OperativeValue;
		BlockedDelta = BlockedValue - prev.BlockedValue;
		ReadedDelta = (ReadedValue ?? 0m) - (prev.ReadedValue ?? 0m);
	}
}

public class BalancesByCurrency
{
	public CurrencyIds CurrencyId { get; set; }
	public decimal Balance { get; set; }
	public decimal BalancePrice { get; set; }
}
