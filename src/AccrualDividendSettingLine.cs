/*
 * One receiver entry of an accrual setting, with a line type, a value and a currency.
 * AccrualDividendLine copies the receiver, type and currency from it, but not Value.
 */
namespace shared
{
    public class AccrualDividendSettingLine
    {
        public int ID { get; set; }
        public virtual AccrualDividendSetting Sets { get; set; }
        public int SetsID { get; set; }
        public AccrualLineTypes Type { get; set; }
        public decimal Value { get; set; }
        public CurrencyIds CurrencyID { get; set; }
        public virtual Currency Currency { get; set; }
        public int ReceiverID { get; set; }
        public virtual Client Receiver { get; set; }
    }
}
