/*
 * One line of an accrual document: a receiver, a line type, a sum and a currency, with an optional
 * source number. The richer constructor links the line to its accrual and takes the receiver, type
 * and currency from a setting line. It leaves Sum and Source unset, for code that fills them
 * later.
 */
namespace shared
{
    public class AccrualDividendLine
    {
        public int ID { get; set; }
        public virtual AccrualDividend AccrualDividend { get; set; }
        public int AccrualDividendID { get; set; }
        public AccrualLineTypes Type { get; set; }
        public decimal Sum { get; set; }
        public CurrencyIds CurrencyID { get; set; }
        public virtual Currency Currency { get; set; }
        public int ReceiverID { get; set; }
        public virtual Client Receiver { get; set; }
        public int? Source { get; set; }

        public AccrualDividendLine()
        {

        }

        /// <summary>
        /// Sets both the foreign key and the navigation to the given accrual, so accrual must not
        /// be null.
        /// </summary>
        public AccrualDividendLine(AccrualDividend accrual)
        {
            AccrualDividendID = accrual.ID;
            AccrualDividend = accrual;
        }

        public AccrualDividendLine(AccrualDividend accrual, AccrualDividendSettingLine line)
            : this(accrual)
        {
            Receiver = line.Receiver;
            ReceiverID = line.ReceiverID;
            Type = line.Type;
            CurrencyID = line.CurrencyID;
            Currency = line.Currency;
        }
    }
}
