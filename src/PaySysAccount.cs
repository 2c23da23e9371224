/*
 * Entity for a client's account in a payment system: record and sub-record, currency, balance, an
 * Authorized flag, auth attempts and client balances. Extra named fields live as JSON in
 * ExtInfoStorage. DeserializeExtInfo loads them into the unmapped ExtInfo list, which the
 * GetExtInfo and SetExtInfo helpers search and update by title.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using templates;

namespace shared;

public class PaySysAccount : ReferenceObject<int>
{
	[NotMapped]
	public override ObjectLinkTypes TypeId => ObjectLinkTypes.PaySysAccount;
	
	public PaySystemIds PaySystemID { get; set; }

	public virtual PaySysInfo PaySystem { get; set; }

	public string Record { get; set; }

	public int? ClientID { get; set; }
	public virtual Client Client { get; set; }

	[JsonIgnore]
	public virtual PaySysManagedAccount ManagedAccount { get; set; }

	public CurrencyIds? CurrencyID { get; set; }

	public virtual Currency Currency { get; set; }

	public string ExtInfoStorage { get; set; }

	public decimal Balance { get; set; }

	//admin confirm flag - Подтвержден
	public bool Authorized { get; set; }

	public virtual ICollection<AccountAuthAttempt> AuthAttempts { get; set; }

	[NotMapped]
	public virtual List<AccountExtInfo> ExtInfo { get; set; }

	[NotMapped]
	public string ExtRecord { get; set; }

	[NotMapped]
	public string ExtSubRecord { get; set; }

	public string SubRecord { get; set; } // WalletNumber

	public virtual List<BalanceClient> ClientBalances { get; set; }

	/// <summary>
	/// A null list or no match gives null; two items with the same title throw
	/// InvalidOperationException.
	/// </summary>
	public static AccountExtInfo GetExtInfo(List<AccountExtInfo> extInfo, string title)
	{
		return extInfo?.SingleOrDefault(e => e.Title == title);
	}

	/// <summary>
	/// A new item gets the visibility and required flags, while an existing one only has its
	/// Content replaced. When extInfo is null the fresh list is local, so the caller cannot reach
	/// the added item.
	/// </summary>
	public static AccountExtInfo SetExtInfo(List<AccountExtInfo> extInfo, string title, object content, bool clientVisible = true, bool required = false)
	{
		if (extInfo == null)
			extInfo = new List<AccountExtInfo>();
		var extInfoItem = GetExtInfo(extInfo, title);
		if (extInfoItem == null)
		{
			extInfoItem = new AccountExtInfo() { Title = title };
			extInfo.Add(extInfoItem);
			extInfoItem.Content = content;
			extInfoItem.ClientVisible = clientVisible;
			extInfoItem.Required = required;
		}
		else
		{
			extInfoItem.Content = content;
		}
		return extInfoItem;
	}

	public AccountExtInfo GetExtInfo(string title)
	{
		return GetExtInfo(ExtInfo, title);
	}

	public AccountExtInfo SetExtInfo(string title, object content, bool clientVisible = true, bool required = false)
	{
		// Creating the list here keeps the added item attached to this account.
		ExtInfo ??= new List<AccountExtInfo>();
		return SetExtInfo(ExtInfo, title, content, clientVisible, required);
	}

	/// <summary>
	/// ExtInfoStorage must hold a JSON array; after parsing, each item's Storage is copied into
	/// Content.
	/// </summary>
	public void DeserializeExtInfo()
	{
        ExtInfo = JsonSerializer.Deserialize<List<AccountExtInfo>>(ExtInfoStorage);
        foreach (var ei in ExtInfo)
            ei.Content = ei.Storage;
    }

	/// <summary>
	/// Shallow copy: ExtInfo, ClientBalances and the navigation objects stay shared with the
	/// original.
	/// </summary>
	public PaySysAccount Clone() => MemberwiseClone() as PaySysAccount;
}
