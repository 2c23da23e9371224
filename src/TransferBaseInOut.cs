/*
 * Describes one account leg of a transfer through a base that holds the transfer key, account and
 * sum. Inlet and outlet subclasses add a Transfer back reference that is hidden from JSON.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared
{
    public abstract class TransferBaseInOut
    {
        public int TransferID { get; set; }

        public virtual PaySysAccount Account { get; set; }

        /// <summary>
        /// Ties AccountID to the Account navigation by name.
        /// </summary>
        [ForeignKey(nameof(Account))]
        public int AccountID { get; set; }

        public decimal Sum { get; set; } // Сумма зачисления (сумма списания)
    }

    public class TransferInlet: TransferBaseInOut
    {
        [JsonIgnore] public virtual Transfer Transfer { get; set; }
    }

    public class TransferOutlet : TransferBaseInOut
    {
        [JsonIgnore] public virtual Transfer Transfer { get; set; }
    }
}
