/*
 * Common stored fields of a client: optional referral and profit currency IDs, creation time, user
 * ID, an optional session key and an Own flag. Its link type is Client.
 */
namespace shared
{
    public abstract class ClientBase : ReferenceNamedObject<int>
    {
        [NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.Client;

        public int? ReferralID { get; set; }
        public DateTime Created { get; set; }
        public string UserID { get; set; }
        public Guid? SessionKey { get; set; }
        public bool Own { get; set; }
        public CurrencyIds? ProfitCurID { get; set; }
    }
}
