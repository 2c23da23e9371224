/*
 * Per-account limit entities: AccountLimit holds the remaining amount and expiry of one limit on a
 * managed account. It is tied to an AccountLimitSetting that gives the amount, limit type and
 * period, and the static arrays group limit types.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using templates;

namespace shared;

public class AccountLimit
{
	public static readonly decimal MaxValue = uint.MaxValue;

	/// <summary>
	/// LimitTypes.Count is in OutTypes, InTypes and CountTypes alike, so a membership test against
	/// any of them matches it.
	/// </summary>
	public static LimitTypes[] OutTypes = new LimitTypes[] { LimitTypes.Outlet, LimitTypes.CountOut, LimitTypes.Count, LimitTypes.OutCloseIn };
	public static LimitTypes[] InTypes = new LimitTypes[] { LimitTypes.Inlet, LimitTypes.CountIn, LimitTypes.Count };
	public static LimitTypes[] CountTypes = new LimitTypes[] { LimitTypes.CountOut, LimitTypes.CountIn, LimitTypes.Count };

	public int ID { get; set; }
	public int AccountID { get; set; }
	public virtual PaySysManagedAccount Account { set; get; }
    public int SettingID { get; set; }
    public virtual AccountLimitSetting Setting { get; set; }
    public decimal Remain { get; set; }
    public DateTime Expired { get; set; }
    /// <summary>
    /// EF Core concurrency token: an update based on a stale row version fails instead of
    /// overwriting Remain.
    /// </summary>
    [Timestamp]
	public byte[] RowVersion { get; set; }

    public AccountLimit()
    {
    }

    /// <summary>
    /// Sets both the navigation and the key from account, which must not be null; Setting and
    /// Expired stay at their defaults.
    /// </summary>
    public AccountLimit(PaySysManagedAccount account, decimal remain)
    {
        Account = account;
        AccountID = account.ID;
        Remain = remain;
    }
}

public class AccountLimitSetting : ReferenceNamedObject<int>
{
	public override ObjectLinkTypes TypeId => ObjectLinkTypes.AccountLimitSetting;
	public decimal Amount { get; set; }
	public LimitTypes Type { get; set; }
	public TimePeriods Period { get; set; }
	public long PeriodCount { get; set; }
}
