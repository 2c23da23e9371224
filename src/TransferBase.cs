/*
 * Abstract base for transfer records: pay system, optional source and destination accounts, each
 * with a navigation and a nullable key, the currency, a time stamp, and the source, destination
 * and fee sums.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared
{
    public abstract class TransferBase: ReferenceObject<int>
    {
        public PaySystemIds PaySystemID { get; set; }

        public virtual PaySysInfo PaySystem { get; set; }

        public virtual PaySysAccount Source { get; set; }
        public int? SourceID { get; set; }

        public virtual PaySysAccount Dest { get; set; }
        public int? DestID { get; set; }

        public DateTime Stamp { get; set; }

        public virtual Currency Currency { get; set; }

        public CurrencyIds CurrencyID { get; set; }

        public Decimal SumSource { get; set; } // Сумма получения

        public Decimal SumDest { get; set; } // Сумма отдачи
        /// <summary>
        /// Fee is nullable, so a missing fee stays distinct from a zero fee.
        /// </summary>
        public Decimal? Fee { get; set; } // Сумма комиссии

        protected TransferBase()
        {
            
        }
    }
}
