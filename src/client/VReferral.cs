namespace shared.client;

/// <summary>
/// Referral as clients see it.
/// </summary>
public class VReferral
{
    public int ID { get; set; }
    public string Name { get; set; }
    public ReferralTypes Type { get; set; }
    public int OwnerID { get; set; }
    public string Description { get; set; }
}
