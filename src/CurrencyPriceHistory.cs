using System;
using System.Collections.Generic;

namespace shared
{
    /// <summary>
    /// История цен валюты рассчитанных на основе однотипных покупок-перепродаж за один день.
    /// </summary>
    public class CurrencyPriceHistory
    {
        /// <summary>
        /// Валюта.
        /// </summary>
        public CurrencyIds CurrencyID { get; set; }

        /// <summary>
        /// Резерв валюты.
        /// </summary>
        public decimal Reserve { get; set; }

        /// <summary>
        /// Время обновления резерва.
        /// </summary>
        public DateTime ReserveStamp { get; set; }

        /// <summary>
        /// Сумма потраченная на получение валюты.
        /// </summary>
        public decimal Sum { get; set; }

        /// <summary>
        /// Оценочная себетоимость валюты за эту цену.
        /// </summary>
        public decimal SumCost { get; set; }

        /// <summary>
        /// Прибыль.
        /// </summary>
        public decimal SumProfit { get; set; }

        /// <summary>
        /// Цена за единицу валюты.
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// Количество покупок-перепродаж на один день по одинаковой цене.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Покупки валюты по этой цене истории.
        /// </summary>
        public List<CostCalculationLine> Buys { get; set; }


    }
}
