/*
 * Persisted exchange order: what the client pays in one pay system and currency and what it
 * receives in another. It also holds state, commissions, history and links to tasks, dialogs and
 * statistics. InSum and OutSum convert in both directions between Money and the stored value,
 * currency id and currency entity. The stored ID is shown to clients as PublicID, a salted number
 * with a check digit that ClientToBaseID turns back. Clone makes a shallow copy with its own
 * ClientAddress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public class Exchange : ReferenceObject<int>
{
    public static TimeSpan ConfirmTimeout;
    /// <summary>
    /// XOR salt applied by BaseToClientID and removed by ClientToBaseID; changing it makes every
    /// public id already issued decode to a different base id.
    /// </summary>
    private const int idSalt = 412675;
    public static readonly ExchangeStates[] NotifiNeedStates;
    public static readonly ExchangeStates[] DriverStates;
    public static readonly ExchangeStates[] OperatorNeedStates;

    [NotMapped]
    public override ObjectLinkTypes TypeId => ObjectLinkTypes.Exchange;

    //Входные параметры:

    [Required]
    public virtual PaySysInfo InPaySystem { get; set; }
    public PaySystemIds InPaySystemID { get; set; }

    [Required]
    public virtual Currency InCurrency { get; set; }
    public CurrencyIds InCurrencyID { get; set; }

    //Выходные параметры:
    [Required]
    public virtual PaySysInfo OutPaySystem { get; set; }
    public PaySystemIds OutPaySystemID { get; set; }

    [Required]
    public virtual Currency OutCurrency { get; set; }
    public CurrencyIds OutCurrencyID { get; set; }


    //Свойства обмена

    public virtual ClientAddress ClientAddress { get; set; }

    public virtual Client Client { get; set; }
    public int ClientID { get; set; } //Клиент, инициировавший обмен
    public decimal CourseFactor { get; set; } //Коэффициент отношения OutSum/InSum
    public decimal InSumValue { get; set; } //Сколько отдаст клиент
    public decimal OutSumValue { get; set; } //Сколько получит клиент
    public decimal OutCommission { get; set; } //Коммиссия обменника
    public ExchangeStates State { get; set; }
    public DateTime StartStamp { get; set; }
    public DateTime StateStamp { get; set; }
    public ExchangeClientStates ClientState { get; set; }
    public int ClientStateProgress { get; set; }
    public string StateDescription { get; set; }
    public bool SendingMessage { get; set; }

    public virtual ICollection<ExchangeStateLine> StateLines { get; set; }

    /// <summary>
    /// EF concurrency token: saving fails if the row changed after it was read.
    /// </summary>
    [Timestamp]
    public byte[] RowVersion { get; set; }

    public virtual ICollection<TransferTask> TransferTasks { get; set; }
    public virtual Client Owner { get; set; }
    public int? OwnerID { get; set; }
    public int? ReferralID { get; set; }
    public virtual Referral Referral { get; set; }
    public decimal Discount { get; set; }
    public decimal InCommission { get; set; }
    public ExchangeCalcSumTypes Method { get; set; }
    public string Baggage { get; set; }

    public virtual Client Manager { get; set; }
    public int? ManagerID { get; set; }

    public virtual List<ExchangeOutBlackLink> BlackNotes { get; set; }

    public decimal Bonus { get; set; }

    public virtual CostCalculationLine CostCalculationLine { get; set; }
    public virtual ExchangeStatistic ExchangeStatistic { get; set; }

    public string Description { get; set; }

    public virtual List<ExchangeDialog> Dialogs { get; set; }

    [NotMapped]
    public ExchangeProfit Profit { get; set; }

    [NotMapped]
    public List<Contact> Contacts { get; set; }
    [NotMapped]
    public Money InSum
    {
        get
        {
            return new Money(InSumValue, InCurrencyID, InCurrency);
        }
        set
        {
            InSumValue = value.Sum;
            InCurrency = value.Currency;
            InCurrencyID = value.CurrencyID;
        }
    }

    [NotMapped]
    public Money OutSum
    {
        get
        {
            return new Money(OutSumValue, OutCurrencyID, OutCurrency);
        }
        set
        {
            OutSumValue = value.Sum;
            OutCurrency = value.Currency;
            OutCurrencyID = value.CurrencyID;
        }
    }

    [NotMapped]
    public string StateText
    {
        get
        {
            return XExchangeStates.ToText(State);
        }
    }

    [NotMapped]
    public int PublicID
    {
        get
        {
            return BaseToClientID(ID).Value;
        }
    }

    /// <summary>
    /// Reverses BaseToClientID. It drops the last digit, XORs with the salt, and checks that the
    /// base id's last digit plus the check digit (0 read as 10) makes 10. Example: 4126785 gives
    /// check 5 and base 5, and 5+5 is 10, so it returns 5. Null, zero or negative input gives null,
    /// and a wrong check digit gives -1.
    /// </summary>
    public static int? ClientToBaseID(int? id)
    {
        if (!(id > 0))
            return null;

        int? check = id % 10;
        // / binds tighter than ^, so the division happens before the XOR.
        int? baseId = id / 10 ^ idSalt;

        if (baseId % 10 + (check == 0 ? 10 : check) != 10)
            return -1;

        return baseId;
    }

    /// <summary>
    /// XORs the id with the salt, multiplies by 10 and appends 10 minus the id's last digit, or 0
    /// when that digit is 0. Example: id 5 gives 412678, then 4126780, with check 5, so 4126785.
    /// </summary>
    public static int? BaseToClientID(int? id)
    {
        if (id == null)
            return null;

        int? check = 10 - id % 10;
        int? clientId = (id ^ idSalt) * 10;

        return clientId + (check == 10 ? 0 : check);
    }

    /// <summary>
    /// MemberwiseClone shares the RowVersion array, collections and navigation entities with the
    /// source; only ClientAddress is deep-copied through CloneData.
    /// </summary>
    public Exchange Clone()
    {
        Exchange exchange = MemberwiseClone() as Exchange;
        exchange.ClientAddress = ClientAddress?.CloneData();
        return exchange;
    }
}
