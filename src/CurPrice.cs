using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared
{
    /// <summary>
    /// Price data for one currency. Price and HistoryPrice are not stored in the database and are
    /// filled at run time.
    /// </summary>
    public class CurPrice
    {
        public Currency Currency { get; set; }

        /// <summary>
        ///     Актуальная цена.
        /// </summary>
        [NotMapped]
        public decimal? Price { get; set; }

        /// <summary>
        ///     История цены.
        /// </summary>
        [NotMapped]
        public decimal? HistoryPrice { get; set; }


        /// <summary>
        /// Takes the lower of the two prices when both are positive, otherwise the positive one.
        /// For example, Price 95 and HistoryPrice 90 give 90. Price 0 or null gives HistoryPrice,
        /// which may itself be null or 0.
        /// </summary>
        [NotMapped]
        public decimal? CostPrice => Price > 0 ? HistoryPrice > 0 ? Math.Min(Price.Value, HistoryPrice.Value) : Price : HistoryPrice;

        /// <summary>
        /// Валюта итоговой цены
        /// </summary>
        public Currency PriceCurrency { get; set; }

        /// <summary>
        ///     Текущая цена покупки валюты за один доллар.
        /// </summary>
        [JsonIgnore]
        public Money PriceMoney => new Money(Price.HasValue ? Price.Value : decimal.Zero, PriceCurrency);

        /// <summary>
        ///     Последняя удачная цена покупки валюты за один доллар.
        /// </summary>
        [JsonIgnore]
        public Money HistoryPriceMoney => new Money(HistoryPrice.HasValue ? HistoryPrice.Value : decimal.Zero, PriceCurrency);
    }
}
