/*
 * An accrual document built from an accrual setting, holding a sum, a state and a list of lines
 * for one owner. The constructor copies the owner, currency, type and description from the
 * setting. It starts with an empty line list and a zero sum, and marks the document Created and
 * not deleted. As a cost-balance operation it reports its sum negated, so an accrual of 100 shows
 * as a change of -100 to the owner's balance.
 */
namespace shared
{
    public class AccrualDividend
        : ReferenceObject<int>
        , ICostBalanceOperation
    {
        [NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.AccrualDividend;
        public int SetsID { get; set; }
        public virtual AccrualDividendSetting Sets { get; set; }
        public int OwnerID { get; set; }
        public virtual Client Owner { get; set; }
        public decimal Sum { get; set; }
        public CurrencyIds CurrencyID { get; set; }
        public virtual Currency Currency { get; set; }
        public DateTime Stamp { get; set; }
        public DocStates State { get; set; }
        public AccrualTypes Type { get; set; }
        public virtual CostCalculation CostCalculation { get; set; }
        [ForeignKey(nameof(CostCalculation))]
        public int? CostCalculationID { get; set; }
        [NotMapped]
        public Money BalanceChange => new(-Sum, CurrencyID, Currency);
        public virtual IEnumerable<AccrualDividendLine> Lines { get; set; }
        /// <summary>
        /// Remain and InSum are kept only in memory and are not saved with the document.
        /// </summary>
        [NotMapped]
        public decimal Remain { get; set; }
        [NotMapped]
        public decimal InSum { get; set; }
        public string Description { get; set; }

        public AccrualDividend()
        {

        }

        /// <summary>
        /// sets must not be null. Its values are copied at creation, so later edits to the setting
        /// do not change this document's currency, owner, type or description.
        /// </summary>
        public AccrualDividend(AccrualDividendSetting sets, DateTime stamp = default)
        {
            Lines = new List<AccrualDividendLine>();
            CurrencyID = sets.CurrencyID;
            Currency = sets.Currency;
            OwnerID = sets.OwnerID;
            Owner = sets.Owner;
            SetsID = sets.ID;
            Sets = sets;
            // A default stamp is replaced with the current time from templates.Time, so callers
            // may leave it out.
            Stamp = stamp == default ? templates.Time.Now : stamp;
            Deleted = false;
            State = DocStates.Created;
            Type = sets.Type;
            Sum = decimal.Zero;
            Description = sets.Description;
        }
    }
}
