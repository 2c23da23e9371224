/*
 * Marks a managed account as locked. The key is that account's own ID, so each account has at most
 * one lock row, and the account is left out of JSON output.
 */
using System.Text.Json.Serialization;

namespace shared
{
    internal class AccountLocking
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [ForeignKey("Account")]
        public int ID { get; set; }
        [Required]
        [JsonIgnore]
        public virtual PaySysManagedAccount Account { get; set; }
    }
}
