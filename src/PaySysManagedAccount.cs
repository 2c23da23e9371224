/*
 * Working settings of a payment-system account, keyed by that account's own ID. It holds usage
 * counters, activity flags, priorities, limit settings and a list of balances. Operative and
 * blocked values come from the first balance only, or 0 when there is none, and Free is their
 * difference. OutLimit and InLimit combine these values with the account's non-deleted limits to
 * give a cap for outgoing and incoming sums. RowVersion is a concurrency token, so two saves of
 * the same row conflict rather than one silently overwriting the other.
 */
using System.Collections.Generic;
using templates;

namespace shared
{
    public class PaySysManagedAccount
        : ReferenceNamedObject<int>
    {
        [NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.PaySysManagedAccount;
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [ForeignKey("Account")]
        public override int ID { get; set; }
        public virtual PaySysAccount Account { get; set; }
        [Timestamp]
        public byte[] RowVersion { get; set; }
        public int CredsID { get; set; }
        public virtual PaySysCreds Creds { get; set; }
        public int InUsingCount { get; set; }
        public int OutUsingCount { get; set; }
        public int InUsingCountMax { get; set; }
        public int OutUsingCountMax { get; set; }
        public bool InOutUsingCrossing { get; set; }
        public bool InActive { get; set; }
        public bool OutActive { get; set; }
        public bool Checking { get; set; }
        public virtual List<Balance> Balances { get; set; }
        public CurrencyIds CurrencyID { get; set; }
        public virtual Currency Currency { get; set; }
        public DateTime LastUsing { get; set; }
        /// <summary>
        /// Only the first element of Balances is read, so which balance that is depends on the
        /// list's order.
        /// </summary>
        [NotMapped]
        public decimal OperativeValue => Balances?.FirstOrDefault()?.OperativeValue ?? 0;
        [NotMapped]
        public decimal BlockedValue => Balances?.FirstOrDefault()?.BlockedValue ?? 0;
        [NotMapped]
        public decimal? ReadedValue => Balances?.FirstOrDefault()?.ReadedValue;
        public PaySystemIds PaySystemID { get; set; }
        public virtual PaySysInfo PaySystem { get; set; }
        public bool InActiveAdmin { get; set; }
        public bool OutActiveAdmin { get; set; }
        public PaysProviderIds? ProviderID { get; set; }
        public virtual PaysProviderInfo Provider { get; set; }
        public string Description { get; set; }
        public int BuyPriority { get; set; }
        public int SellPriority { get; set; }
        public decimal LimitValue { get; set; }
        public decimal LimitCurrentValue { get; set; }
        public LimitTypes LimitType { get; set; }
        public DateTime LimitEndTime { get; set; }
        public decimal LimitBalanceValue { get; set; }
        public TimePeriods LimitTimePeriod { get; set; }
        public long LimitTimeCount { get; set; }

        public bool BuyReserveUse { get; set; }
        public bool SellReserveUse { get; set; }

        public virtual ICollection<AccountLimit> Limits { get; set; }
        public string Mode { get; set; }

        [NotMapped]
        public Money Operative => new(OperativeValue, CurrencyID, Currency);
        [NotMapped]
        public Money Blocked => new(BlockedValue, CurrencyID, Currency);
        [NotMapped]
        public Money Free => new(OperativeValue - BlockedValue, CurrencyID, Currency);
        [NotMapped]
        public IEnumerable<AccountLimit> OutLimits => Limits?.Where(l => AccountLimit.OutTypes.Contains(l.Setting.Type) && !l.Setting.Deleted);
        [NotMapped]
        public IEnumerable<AccountLimit> InLimits => Limits?.Where(l => AccountLimit.InTypes.Contains(l.Setting.Type) && !l.Setting.Deleted);

        /// <summary>
        /// Starts from the free amount, never below 0, and lowers it to the smallest value among
        /// outgoing limits. A limit whose Expired is still after time uses its Remain, and
        /// otherwise its setting's full Amount. Count-type limits never cap the sum, but they
        /// return 0 once their value is 0 or less. Example: operative 1000, blocked 200 and limits
        /// with remain 500 and 700 give 500. When round is given, the result is passed through
        /// Floor with it.
        /// </summary>
        public decimal OutLimit(DateTime time, int? round = null)
        {
            var limits = OutLimits;
            var result = Math.Max(OperativeValue - BlockedValue, 0);

            // With no outgoing limits, the free amount alone is the result.
            if (limits == null || limits.Count() <= 0)
                return round == null ? result : result.Floor(round.Value);

            foreach (var limit in limits)
            {
                var value = limit.Expired > time ? limit.Remain : limit.Setting.Amount;

                if (AccountLimit.CountTypes.Contains(limit.Setting.Type))
                {
                    if(value <= 0)
                        return 0;
                }
                else
                if (value < result)
                    result = value;
            }

            return round == null ? result : result.Floor(round.Value);
        }

        /// <summary>
        /// Starts from AccountLimit.MaxValue and walks all non-deleted limits, not just incoming
        /// ones. Only Balance, Inlet and OutCloseIn limits lower the result. Other types are
        /// skipped, except count types at or below 0, which make the whole result 0.
        /// </summary>
        public decimal InLimit(DateTime time)
        {
            var limits = Limits?.Where(l => !l.Setting.Deleted);

            if (limits == null || limits.Count() <= 0)
                return AccountLimit.MaxValue;

            var result = AccountLimit.MaxValue;

            foreach (var limit in limits)
            {
                var value = limit.Expired > time ? limit.Remain : limit.Setting.Amount;

                switch (limit.Setting.Type)
                {
                    case LimitTypes.Balance:
                        // A Balance limit uses Remain regardless of expiry, minus what is already
                        // on the account, and never goes below 0. For example, remain 5000 with
                        // operative 3200 leaves 1800.
                        value = Math.Max(0, limit.Remain - OperativeValue);
                        break;
                    case LimitTypes.Inlet:
                        break;
                    case LimitTypes.OutCloseIn:
                        // An amount below the currency's minimum outgoing transfer counts as no
                        // room, so the result becomes 0.
                        if (value < Currency.MinSumTransferOut) value = 0;
                        break;
                    default:
                        if (AccountLimit.CountTypes.Contains(limit.Setting.Type) && value <= 0)
                            return 0;
                        continue;
                }
                
                if (value < result)
                    result = value;
            }

            return result;
        }
    }
}
