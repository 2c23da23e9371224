/*
 * One entry of a client's running balance: the balance after an operation, the change that
 * operation made, and their shared currency. The entry is tied to the operation by a link type and
 * a numeric ID. Link, Balance and Change are unstored views that build an ObjectLink or Money from
 * these columns and write back into them when set.
 */
using System.Text.Json.Serialization;
using templates;

namespace shared
{
    public class CostBalance
        : ILinkedObject
    {
        public DateTime Stamp { get; set; }
        public int OperationId { get; set; }
        public ObjectLinkTypes OperationType { get; set; }
        public decimal BalanceValue { get; set; }
        public CurrencyIds CurrencyID { get; set; }
        public virtual Currency Currency { get; set; }
        public decimal ChangeValue { get; set; }
        public int OwnerID { get; set; }
        public virtual Client Owner { get; set; }
        [NotMapped]
        [JsonIgnore]
        public ObjectLinkTypes TypeId => OperationType;
        [NotMapped]
        [JsonIgnore]
        public ObjectLink Link { get => new ObjectLink(OperationType, OperationId.ToString()); set { OperationId = int.Parse(value.LinkId); OperationType = value.Type; } }
        [NotMapped]
        [JsonIgnore]
        public string LogView => Link.LogView;
        /// <summary>
        /// Balance and Change share one currency, so setting either one also changes the currency
        /// of the other.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public Money Balance { get => new(BalanceValue, CurrencyID, Currency); set { BalanceValue = value.Sum; Currency = value.Currency; CurrencyID = value.CurrencyID; } }

        [NotMapped]
        [JsonIgnore]
        public Money Change { get => new(ChangeValue, CurrencyID, Currency); set { ChangeValue = value.Sum; Currency = value.Currency; CurrencyID = value.CurrencyID; } }
        /// <summary>
        /// For example, an operation type with value 3 and operation 42 gives "3:42".
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public string StringID => $"{((int)OperationType)}:{OperationId}";

        [NotMapped]
        public List<TagObject> Tags { get; set; }
    }
}
