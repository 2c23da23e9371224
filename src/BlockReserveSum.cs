/*
 * Records an amount blocked on a managed account for a transfer task, with its stamp. The row is
 * keyed by the account's ID, so an account holds at most one such row at a time.
 */
using System.Text.Json.Serialization;

namespace shared
{
    public class BlockReserveSum
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [ForeignKey("Account")]
        public int ID { get; set; }
        [Required]
        [JsonIgnore]
        public virtual PaySysManagedAccount Account { get; set; }
        [JsonIgnore]
        public virtual TransferTask Task { get; set; }
        public int TaskID { get; set; }
        public DateTime Stamp { get; set; }
        public decimal BlockedValue { get; set; }
    }
}
