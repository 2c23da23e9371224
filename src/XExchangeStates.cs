/*
 * Gives each exchange state a Russian display label through the ToText extension method. A value
 * outside the listed cases, such as an integer cast to the enum, falls back to its enum name,
 * which for an undefined value is just its number.
 */
namespace shared
{
    public static class XExchangeStates
    {
        /// <summary>
        /// Russian display names for exchange states; any unlisted value shows its enum name.
        /// </summary>
        public static string ToText(this ExchangeStates state) =>
            state switch
            {
                ExchangeStates.Unknown => "Неизвестно",
                ExchangeStates.Created => "Создан",
                ExchangeStates.Confirmed => "Подтвержден",
                ExchangeStates.WaitPayment => "Ожидание оплаты",
                ExchangeStates.Paid => "Оплачен",
                ExchangeStates.Sending => "Выплата",
                ExchangeStates.Success => "Выполнен",
                ExchangeStates.Cancel => "Отменен",
                ExchangeStates.Error => "Ошибка",
                _ => state.ToString(),
            };
    }
}
