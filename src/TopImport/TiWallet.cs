/*
 * Holds one wallet record with its balance and auto-withdraw settings as strings, tied to its
 * TiUser and TiCurrency through the string keys user_id and valute_id. AccountID and Account point
 * to an internal PaySysAccount, and ErrorText holds any error text.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared.TopImport
{
    public class TiWallet
    {
        public string id { get; set; }
        public string user_id { get; set; }

        [ForeignKey("user_id")]
        public TiUser User { get; set; }

        public string balance { get; set; } //": 19941.3100000000000000,
        public string valute_id { get; set; } //": 1,

        [ForeignKey("valute_id")]
        public TiCurrency Currency { get; set; }

        public string auto_withdraw { get; set; } //": 0,
        public string auto_winthdraw_summ { get; set; } //": 0.00000000,
        /// <summary>
        /// The sample holds the literal text NULL rather than a null reference.
        /// </summary>
        public string auto_winthdraw_wallet_id { get; set; } //": "NULL",
        public string auto_winthdraw_paysys_id { get; set; } //": "NULL",
        public int? AccountID { get; set; }
        public PaySysAccount Account { get; set; }
        public string ErrorText { get; set; }
    }
}
