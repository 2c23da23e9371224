/*
 * Builds the internal currency view by copying every field from a Currency record into the
 * VCurrency shape, keeping the source record and its regex lines alongside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace shared
{
    /// <summary>
    /// Расширенная запись валюты для внутреннего пользования
    /// </summary>
    public class CurrencyView: VCurrency
    {
        /// <summary>
        /// Запись
        /// </summary>
        /// <example>Кросс обменники не имеют записи валюты - она собирается из агрегата валютных направлений.</example>
        [JsonIgnore]
        public virtual Currency Currency { get; set; }

        /// <summary>
        /// Классификационные регулярные выражения
        /// </summary>
        public virtual IEnumerable<AccountRegexLine> RegexLines { get; set; }

        public CurrencyView()
        {
        }

        /// <summary>
        /// The currency argument must not be null, because its ID is read first. Only pay system
        /// fields go through null checks, so a Currency whose PaySystem is not loaded still
        /// converts, giving null pay system names and a CSS class of null.
        /// </summary>
        public CurrencyView(Currency currency)
        {
            // The ID values are enums or other numeric types in Currency and ints in the view,
            // hence the casts.
            ID = (int)currency.ID;
            PaySystemID = (int)currency.PaySystemID;
            PaySysSmallName = currency.PaySystem?.SmallName;
            PaySysLongName = currency.PaySystem?.LongName;
            PaySysName = currency.PaySystem?.Name;
            PaySysCssClass = currency.PaySystem?.CssClass;
            Type = currency.Type;
            SmallName = currency.SmallName;
            LongName = currency.LongName;
            Name = currency.Name;
            MinSumTransfer = currency.MinSumTransfer;
            RoundDecimal = currency.RoundDecimal;
            PayRoundDecimal = currency.PayRoundDecimal;
            // The source record is kept for server-side use; it is marked JsonIgnore, so it is
            // never serialized.
            Currency = currency;
            RegexLines = currency.RegexLines; // Обязательно вывод при запросе IQueryable дополнительных данных
            // Without a loaded pay system the payer requirement defaults to false.
            NeedSpecifyPayer = currency.PaySystem?.NeedSpecifyPayer ?? false;

            MaxExchangeSum = currency.MaxExchangeSum;
            MaxExchangeSumOut = currency.MaxExchangeSumOut;

            ClientBase = currency.ClientBase;
            MinSumTransferOut = currency.MinSumTransferOut;

            MinOneTransferSum = currency.MinOneTransferSum;
            MinOneTransferSumOut = currency.MinOneTransferSumOut;

            MaxOneTransferSum = currency.MaxOneTransferSum;
            MaxOneTransferSumOut = currency.MaxOneTransferSumOut;
        }
    }
}
