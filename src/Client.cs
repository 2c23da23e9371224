/*
 * A client with its contacts, the referral it belongs to, the referrals it owns, a profit currency
 * and its exchange volume. User is attached only in memory and is not stored.
 */
namespace shared
{
    public class Client
        : ClientBase
    {
        public virtual ICollection<Contact> Contacts { get; set; }
        [InverseProperty("Clients")]
        public virtual Referral Referral { get; set; }

        public virtual ICollection<Referral> Referrals { get; set; }

        public virtual Currency ProfitCur { get; set; }

        [NotMapped]
        public virtual User User { get; set; }
        public decimal ExchangesVolume { get; set; }

        public Client()
        {

        }
    }

}
