/*
 * Settings from which accrual documents are made: owner, currency, accrual type, sum, description
 * and an Active flag. It also holds a periodic flag with a period unit, a count and a start time,
 * plus whether a negative balance is allowed. AccrualDividend copies its owner, currency, type and
 * description from here.
 */
namespace shared
{
    public class AccrualDividendSetting
        : ReferenceNamedObject<int>
    {
        [NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.AccrualDividendSetting;
        public bool Active { get; set; }
        public AccrualTypes Type { get; set; }
        public bool IsPeriodic { get; set; }
        public templates.TimePeriods Period { get; set; }
        public int PeriodCount { get; set; }
        public int OwnerID { get; set; }
        public virtual Client Owner { get; set; }
        public DateTime StartTime { get; set; }
        public decimal Sum { get; set; }
        public CurrencyIds CurrencyID { get; set; }
        public virtual Currency Currency { get; set; }

        public bool PossibleNegativeBalance { get; set; }
        public string Description { get; set; }

        public virtual IEnumerable<AccrualDividendSettingLine> Lines { get; set; }
    }
}
