/*
 * Referral programmes owned by a client. Each has a type, creation time, description, a Percept
 * value and the clients tied to it, and ToText gives the display label for a type.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;
//=============================================================
public enum ReferralTypes
{
    Unknowk = 0,
    Client = 10,
    Exchange = 20,
    Bonus = 30,
}
//=============================================================
public static class XReferralTypes
{
    public static string ToText(this ReferralTypes type)
    {
        switch (type)
        {
            case ReferralTypes.Client: return "за клиента";
            case ReferralTypes.Exchange: return "за обмен";
            case ReferralTypes.Bonus: return "бонус";
        }

        // Unknowk and any other unnamed value fall through to an empty string.
        return "";
    }
}
//=============================================================
public class Referral : ReferenceNamedObject<int>
{
    [NotMapped]
    public override ObjectLinkTypes TypeId { get { return ObjectLinkTypes.Referral; } }

    public virtual ICollection<Client> Clients { get; set; }

    public int OwnerID { get; set; }

    /// <summary>
    /// InverseProperty pairs Owner with the client's Referrals collection, which keeps it apart
    /// from the Clients relation.
    /// </summary>
    [InverseProperty("Referrals")]
    public virtual Client Owner { get; set; }

    public DateTime Created { get; set; }

    public ReferralTypes Type { get; set; }

    public string Description { get; set; }

    public decimal Percept { get; set; }
}
//======================================================
