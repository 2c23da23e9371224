/*
 * Gives Russian display text for each accrual type, with a fallback label meaning not selected for
 * any other value.
 */
namespace shared
{
    public static class XAccrualTypes
    {
        public static string ToText(this AccrualTypes type) =>
            type switch
            {
                AccrualTypes.Dividends => "Прибыль",
                AccrualTypes.Salary => "Выплата",
                AccrualTypes.Referrals => "Реферальная выплата",
                AccrualTypes.Investing => "Дивиденды инвесторам",
                _ => "Не выбран",
            };
    }
}
