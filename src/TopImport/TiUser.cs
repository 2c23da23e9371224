/*
 * Holds one user record with every source column as a string: balances, counters, contacts,
 * password-related fields and sid_1 to sid_11. IntClientId and IntClient tie it to an internal
 * Client. TiOrder, TiOperation and TiWallet refer to it through their user_id or sponsor_id keys.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared.TopImport
{
    public class TiUser
    {
        public string id { get; set; }
        public string login { get; set; }
        public string password { get; set; }
        /// <summary>
        /// The amount samples use a point as the decimal separator, which decimal.Parse reads as
        /// such only under a culture that uses the point, such as the invariant culture.
        /// </summary>
        public string balance { get; set; }
        public string parthner_status { get; set; } //": 1,
        public string obmens_summ { get; set; } //": 0.0000000000000000,
        /// <summary>
        /// The sample shows -1, so a count parsed from this column can be negative.
        /// </summary>
        public string obmens_count { get; set; } //": -1,
        public string day_change_summ { get; set; } //": 0.0000000000000000,
        public string change_summ { get; set; } //": 0.0000000000000000,
        public string sponsor_login { get; set; }
        public string active { get; set; } //": 1,
        public string sid_1 { get; set; } //": 10,
        public string sid_2 { get; set; } //": 2,
        public string sid_3 { get; set; } //": 1,
        public string sid_4 { get; set; } //": 4,
        public string sid_5 { get; set; } //": 3,
        public string sid_6 { get; set; } //": 6,
        public string sid_7 { get; set; } //": 5,
        public string sid_8 { get; set; } //": 7,
        public string sid_9 { get; set; } //": 9,
        public string sid_10 { get; set; } //": 11,
        public string sid_11 { get; set; } //": 8,
        public string parthners_count { get; set; } //": 0,
        /// <summary>
        /// pay_pass and phone hold the literal text NONE in the samples, and user_wallets holds
        /// NULL, so a null or empty check alone does not catch a missing value.
        /// </summary>
        public string pay_pass { get; set; } //": "NONE",
        public string paypass_wrong_count { get; set; } //": 0,
        public string email { get; set; }
        public string phone { get; set; } //": "NONE",
        public string skype { get; set; }
        public string telegram { get; set; } //": "",
        public string photo { get; set; } //": "",
        /// <summary>
        /// The sample date is text in year-month-day, hour-minute-second form and must be parsed to
        /// become a DateTime.
        /// </summary>
        public string regdate { get; set; } //": "2013-12-17 17:54:22",
        public string ip { get; set; } //": "127.0.0.1",
        public string geoip { get; set; } //": "Local/not_found",
        public string last_user_agent { get; set; } //": "Mozilla/5.0 (Windows; U; Windows NT 6.0; ru; rv:1.9.1.16) Gecko/20101125 Firefox/3.6.8",
        public string full_server { get; set; } //"...",
        public string ref_link_enters { get; set; } //": 0,
        public string login_md5 { get; set; } //": "",
        public string pass_md5 { get; set; }
        public string user_wallets { get; set; } //": "NULL",
        public string passport_data { get; set; } //": "1",
        public string favorite { get; set; }
        public string finance_freez { get; set; } //": 0.00000000,
        public string finance_block { get; set; } //": 0.00000000,
        public string invest_year_procents { get; set; } //": 10,
        public string last_make_responce_show { get; set; } //": 1,
        public string can_make_perevod { get; set; } //": 1
        public string lang_info { get; set; } //": "ru",
        /// <summary>
        /// Stays null until the user is tied to an internal Client.
        /// </summary>
        public int? IntClientId { get; set; }

        public Client IntClient { get; set; }
        public string ErrorText { get; set; }
    }
}
