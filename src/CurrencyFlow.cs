using System;
using Microsoft.VisualBasic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared
{
    /// <summary>
    ///     Обороты между валютами.
    /// </summary>
    public class CurrencyFlow
    {
        /// <summary>
        /// Turnover for one direction of exchange, from the incoming currency to the outgoing one.
        /// </summary>
        public PaySystemIds InPaySystemID { get; set; }

        /// <summary>
        ///     Обмен какой валюты.
        /// </summary>
        public CurrencyIds InCurrencyID { get; set; }


        /// <summary>
        ///     Выплачиваемая платежная система-
        /// </summary>
        public PaySystemIds OutPaySystemID { get; set; }

        /// <summary>
        ///     В какую валюту.
        /// </summary>
        public CurrencyIds OutCurrencyID { get; set; }

        /// <summary>
        ///     Начало периода за который собирается статистика.
        /// </summary>
        [NotMapped]
        public DateTime Begin { get; set; }

        /// <summary>
        ///     Конец периода за который собирается статистика.
        /// </summary>
        [NotMapped]
        public DateTime End { get; set; }

        /// <summary>
        ///     Количество оборотов.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        ///     Сумма оборотов в долларах.
        /// </summary>
        public decimal Sum { get; set; }

        /// <summary>
        ///     Средняя сумма в долларах.
        /// </summary>
        public decimal AverageSum { get; set; }

        /// <summary>
        ///     Процент объема оборота среди всех обменов.
        /// </summary>
        [NotMapped]
        public float Percept { get; set; }

        /// <summary>
        /// Loaded through InCurrencyID and OutCurrencyID by the data layer.
        /// </summary>
        public virtual Currency InCurrency { get; set; }
        public virtual Currency OutCurrency { get; set; }

        /// <summary>
        /// Fields from Profit down are computed at run time and are not stored. CurInfo cross
        /// profits weight Profit and LiderProfit by Sum.
        /// </summary>
        [NotMapped]
        public decimal Profit { get; set; }

        [NotMapped]
        public int? CourseID { get; set; }

        /// <summary>
        /// A value of 1 marks the flows that CurInfo.CrossProfit variant 1 includes.
        /// </summary>
        [NotMapped]
        public int CoursePosition { get; set; }

        /// <summary>
        /// Прибыль по курсу лидера
        /// </summary>
        [NotMapped]
        public decimal LiderProfit { get; set; }
    }
}
