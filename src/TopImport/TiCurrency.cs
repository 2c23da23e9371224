/*
 * Holds one currency record with every source column as a string, so rates such as kurs_to_usd
 * need parsing before use. IntCurrencyID and IntCurrency link it to an internal Currency, and
 * ErrorText holds any error text.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared.TopImport
{
    public class TiCurrency
    {
        public string id { get; set; }

        public string kurs_to_usd { get; set; } //": 2700.9500,
        public string parse_kurs_to_usd { get; set; } //": 2700.9500,
        public string for_pay_sys { get; set; } //": 1,
        public string identificator { get; set; } //": "RUR",
        public string full_title { get; set; } //": "Российский рубль",
        public string short_title { get; set; } //": "RUR",
        public string mini_title { get; set; } //": "R",
        public CurrencyIds? IntCurrencyID { get; set; }
        public Currency IntCurrency { get; set; }
        public string ErrorText { get; set; }
    }
}
