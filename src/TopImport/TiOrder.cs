/*
 * Holds one order record with every source column as a string: parties, currencies, sums, rate,
 * wallets, status text, dates and statistics. Two TiUser links (User, Sponsor) and two TiCurrency
 * links (SendCurrency, ReceiveCurrency) are each tied to their own string key by a ForeignKey
 * attribute. ExchangeID and Exchange point to an internal Exchange.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared.TopImport
{
    public class TiOrder
    {
        public string id { get; set; }

        public string user_id { get; set; }

        [ForeignKey("user_id")]
        public TiUser User { get; set; } //": user.id_13523,

        public string sponsor_id { get; set; } //": 10405,

        [ForeignKey("sponsor_id")]
        public TiUser Sponsor { get; set; }

        public string order_type { get; set; } //": 0,
        public string ip { get; set; } //": "",
        public string course_id { get; set; } //": 2419,
        public string send_valute_id { get; set; } //": 2,
        /// <summary>
        /// Declared as a field, not a property, so tools that read only properties skip it. The
        /// same holds for SendAccount and Tasks.
        /// </summary>
        public PaySysAccount ReceiveAccount;

        [ForeignKey("send_valute_id")]
        public TiCurrency SendCurrency { get; set; }

        public string recive_valute_id { get; set; } //": 13,
        public PaySysAccount SendAccount;

        [ForeignKey("recive_valute_id")]
        public TiCurrency ReceiveCurrency { get; set; }

        public string status { get; set; } //": "В обработке",
        public string bonus_summ { get; set; } //": 30.5000,
        public string bonus_pay_sys { get; set; } //": "USD",
        public string send_summ { get; set; } //": 10000.000000000,
        public string send_all { get; set; } //": 10000.000000000,
        public string recive_summ { get; set; } //": 37.751200000,
        /// <summary>
        /// recive_all, real_send and real_recive show -1 in the samples, so a value parsed from
        /// them may be negative.
        /// </summary>
        public string recive_all { get; set; } //": -1,
        public string cource_send_to_recive { get; set; } //": 268.600000000,
        public string real_send { get; set; } //": -1,
        public string real_recive { get; set; } //": -1,
        public string send_and_not_recive { get; set; } //": 0,
        public string send_pay_wallets_id { get; set; }
        /// <summary>
        /// The sample holds prompt text rather than an identifier, so this column cannot be assumed
        /// numeric.
        /// </summary>
        public string recive_pay_wallets_id { get; set; } //": "Укажите Ваш Bitcoin счет (только для получения)",
        public string fixed_recive_pay_wallets_id { get; set; } //": "",
        public string parts_recive { get; set; } //": 0,
        public string pay_sys_send { get; set; } //": 0,
        public string pay_sys_recive { get; set; } //": 0,
        public string wallet_send { get; set; }
        public string wallet_send_fio { get; set; }
        public string wallet_recive { get; set; }
        public string wallet_recive_fio { get; set; } //": "NONE",
        public string email { get; set; } //": "",
        public string phone { get; set; } //": "",
        public string telegram { get; set; }
        public string bath_nums { get; set; } //": 0,
        public string date { get; set; } //": "2013-12-20 15:58:47",
        public string sucess_date { get; set; } //": "2013-12-20 15:58:47",
        /// <summary>
        /// The all-zero date in the samples cannot become a DateTime, which has no year 0, so
        /// DateTime.Parse throws and TryParse returns false.
        /// </summary>
        public string last_pay_date { get; set; } //": "0000-00-00 00:00:00",
        public string next_pereschet_date { get; set; } //": "0000-00-00 00:00:00",
        public string order_md5 { get; set; } //": "",
        public string send_pays_log { get; set; }
        public string recive_pays_log { get; set; }
        public string check_all_recive_pays { get; set; } //": 0,
        public string order_make_dohodnost { get; set; } //": 0,
        public string order_make_send_summ { get; set; } //": 1,
        public string order_make_recive_all { get; set; } //": 1,
        public string order_need_pereschet { get; set; } //": 0,
        /// <summary>
        /// The sample uses a comma as the decimal separator. Under the invariant culture,
        /// decimal.Parse treats the comma as a group separator and reads 37,7512000000000000 as
        /// 377512000000000000.
        /// </summary>
        public string stat_summ_in_usd { get; set; } //": 37,7512000000000000,
        public string stat_user_recive_summ_usd { get; set; } //": 37,7512000000000000,
        public string stat_admin_summ { get; set; } //": 0,5550884470000000,
        public string stat_ref_summ { get; set; } //": 0,1387721117500000,
        public string stat_skidka_summ { get; set; } //": 0,0000000000000000,
        public string stat_kurs_place { get; set; } //": 1,
        public string stat_torg_procent { get; set; } //": 0,4864736575478335,
        public string lang_info { get; set; } //": "ru",
        public string comment { get; set; }
        public string user_comment { get; set; } //": "",
        /// <summary>
        /// user_api_id, sponsor_user_id and data_field hold the literal text NULL in the samples,
        /// not a null reference.
        /// </summary>
        public string user_api_id { get; set; } //": "NULL",
        public string sponsor_user_id { get; set; } //": "NULL",
        public string user_agent { get; set; } //": "Mozilla/5.0 (Windows; U; Windows NT 6.0; ru; rv:1.9.1.16) Gecko/20101125 Firefox/3.6.8",
        public string data_field { get; set; } //": "NULL",
        public string ErrorText { get; set; }

        /// <summary>
        /// Stays null until the order is linked to an internal Exchange.
        /// </summary>
        public int? ExchangeID { get; set; }
        public Exchange Exchange { get; set; }

        /// <summary>
        /// A public field holding the TransferTask list, which is null until assigned.
        /// </summary>
        public List<TransferTask> Tasks;
    }
}
