/*
 * Holds one operation record as strings, tied to its TiUser and TiCurrency through the string keys
 * user_id and valute_id. OperationId together with OperationType names an internal object by id
 * and link type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared.TopImport
{
    public class TiOperation
    {
        public string id { get; set; }

        public string user_id { get; set; }

        [ForeignKey("user_id")]
        public TiUser User { get; set; }

        public string valute_id { get; set; }

        [ForeignKey("valute_id")]
        public TiCurrency Currency { get; set; }

        public string type { get; set; }

        public string summ { get; set; }

        public string note { get; set; }

        public string note2 { get; set; }

        /// <summary>
        /// MaxLength(20) limits dateAdd to 20 characters for validation and column size.
        /// </summary>
        [MaxLength(20)]
        public string dateAdd { get; set; }

        public string verificate { get; set; } //": 0,
        public string ErrorText { get; set; }

        public int? OperationId { get; set; }
        public ObjectLinkTypes OperationType { get; set; }

        /// <summary>
        /// NotMapped keeps Task and Balance out of the database mapping, so they hold values only
        /// in memory and are not loaded with the row.
        /// </summary>
        [NotMapped]
        public TransferTask Task { get; set; }
        [NotMapped]
        public BalanceClient Balance { get; set; }
    }
}
