/*
 * Defines payment system identifiers, their broad categories, and the stored description of each
 * system. PaySysInfo uses the PaySystemIds value itself as its key. It offers field-by-field
 * comparison and copying that also cover the inherited Name and Deleted through the base class.
 */
using shared.client;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;
//======================================
public enum PaySystemIds
{
    /// <summary>
    /// Values are spaced by ten, and 150 and 160 are not used.
    /// </summary>
    Unknown = 0,
    Ethereum = 10,
    Bitcoin = 20,
    Perfect = 30,
    Exchanger = 40,
    Tron = 50,
    BinanceSmartChain = 60,
    BitcoinCash = 70,
    Ripple = 80,
    Dogecoin = 90,
    Dash = 100,
    Payeer = 110,
    AdvCach = 120,
    OkPay = 130,
    CoinPayments = 140,
    BitOK = 170,
    USDT_TRC20 = 180,
    USDT_ERC20 = 190,
    VISA = 200,
    MasterCard = 210,


    //Все эти системы требуют доказательства привязки аккаунта клиента
    NeedProof = 300,
    PerfectMoneySR = 310,
    PerfectMoneyER = 320,
    PerfectMoneySU = 330,
    PerfectMoneyKE = 340,
    BinanceCrypt = 350,
    Crypts = 360,
    BTC_Lightning = 370,
    CARD_RUSSIA = 380
}
//======================================
public enum PaySystemTypes
{
    UNKNOWN = 0,
    CRYPT = 1,
    BIRGE = 2,
    CARD = 3
}
//======================================
public class PaySysInfo : ReferenceNamedObject<PaySystemIds>
{
    [NotMapped]
    public override ObjectLinkTypes TypeId
    {
        get { return ObjectLinkTypes.PaySysInfo; }
    }

    /// <summary>
    /// The key is not generated by the database, so each row's ID is the PaySystemIds value
    /// assigned in code.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public override PaySystemIds ID { get; set; }

    public string SmallName { get; set; }
    public string LongName { get; set; }
    public string AdminName { get; set; }
    public PaySystemTypes Type { get; set; }
    public string CssClass { get; set; }
    public bool Active { get; set; }
    public bool NeedSpecifyPayer { get; set; }
    public bool NeedProofOwnAccount { get; set; }
    public bool RecalcOnTimeout { get; set; }
    public PaySystemIds? BaseID { get; set; }       //заполняется только для PaySysID.NeedProof 

    /// <summary>
    /// Returns false when other is null. Otherwise it compares every field declared here, then
    /// Deleted and Name through the base. ID is not compared, so entries with different IDs but
    /// equal data count as equal.
    /// </summary>
    public bool EqualData(PaySysInfo other)
    {
        return
            other != null
            && SmallName == other.SmallName
            && LongName == other.LongName
            && Type == other.Type
            && CssClass == other.CssClass
            && Active == other.Active
            && NeedSpecifyPayer == other.NeedSpecifyPayer
            && NeedProofOwnAccount == other.NeedProofOwnAccount
            && RecalcOnTimeout == other.RecalcOnTimeout
            && BaseID == other.BaseID
            && AdminName == other.AdminName
            && base.EqualData(other)
            ;
    }
    /// <summary>
    /// Copies this entry's fields onto other, including the inherited ID, Deleted and Name.
    /// </summary>
    public void CloneData(PaySysInfo other)
    {
        if (other == null)
            other = new PaySysInfo();

        // The base call resolves to ReferenceNamedObject.CloneData, which copies ID and Deleted
        // before Name.
        base.CloneData(other);

        other.SmallName = SmallName;
        other.LongName = LongName;
        other.AdminName = AdminName;
        other.Type = Type;
        other.CssClass = CssClass;
        other.Active = Active;
        other.NeedSpecifyPayer = NeedSpecifyPayer;
        other.NeedProofOwnAccount = NeedProofOwnAccount;
        other.RecalcOnTimeout = RecalcOnTimeout;
        other.BaseID = BaseID;
    }
}
//======================================
