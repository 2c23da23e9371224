/*
 * Translates between the program's CurrencyIds values and string currency codes. Names gives one
 * code per id and is the only source for Currencies, a reverse code-to-id table that is built from
 * Names on first read and then kept in a static field for every later read. NCurrencyMap is a
 * separate id-to-code table with mostly bare currency codes, and it has no reverse table. All
 * three tables are static and shared by the whole process, so any caller that changes one changes
 * what every other caller sees.
 */
using System.Collections.Generic;

namespace shared
{
    public static class CurBestchangeMap
    {
        /// <summary>
        /// Cache for the reverse table. It stays null until Currencies is first read and is never
        /// reset, so it reflects Names as Names was at that moment; entries added to Names later
        /// never reach it.
        /// </summary>
        static Dictionary<string, CurrencyIds> currencies = null;
        /// <summary>
        /// Reverse lookup from a code string to its id, e.g. "BTC" gives CurrencyIds.BTC. The
        /// dictionary uses the default ordinal, case-sensitive string comparer, so "btc" is not
        /// found. The indexer throws KeyNotFoundException for an unknown code, while TryGetValue
        /// reports it without throwing.
        /// </summary>
        public static Dictionary<string, CurrencyIds> Currencies
        {
            get
            {
                if (currencies == null)
                {
                    // The table is filled in a local variable and only then stored in the field,
                    // so a reader never sees a half-filled dictionary. Two threads reading for the
                    // first time together may each build a table; the later assignment simply
                    // replaces the earlier one, which has the same content.
                    var table = new Dictionary<string, CurrencyIds>();
                    // The indexer assignment, unlike Add, overwrites a repeated key instead of
                    // throwing. Names holds "CARDUAH" for both PrivateBankUAH and Card_UAH, so the
                    // reverse table keeps only one of them, whichever is enumerated later, and a
                    // lookup of "CARDUAH" can never return the other.
                    foreach (var p in Names)
                        table[p.Value] = p.Key;
                    currencies = table;
                }
                return currencies;
            }
        }
        /// <summary>
        /// Forward table from id to code, with one entry per id. The field is readonly, but the
        /// dictionary itself can still be changed. A code is not always the id's own name: USDTERC
        /// maps to "USDTERC20", and many entries add a prefix or suffix to a base currency code, as
        /// in "PMEUR" or "CARDKZT". An id with no entry here makes the indexer throw and has no
        /// reverse mapping in Currencies.
        /// </summary>
        public static readonly Dictionary<CurrencyIds, string> Names = new Dictionary<CurrencyIds, string>()
        {
            {  CurrencyIds.BTC     , "BTC" },
            {  CurrencyIds.BCH     , "BCH" },
            {  CurrencyIds.BSV     , "BSV" },
            {  CurrencyIds.DOGE    , "DOGE" },
            {  CurrencyIds.ETH     , "ETH" },
            {  CurrencyIds.TSST    , "TSST" },
            {  CurrencyIds.LTC     , "LTC" },
            {  CurrencyIds.XMR     , "XMR" },
            {  CurrencyIds.USDTERC , "USDTERC20" },
            {  CurrencyIds.USDTTRC , "USDTTRC20" },
            {  CurrencyIds.TRX     , "TRX" },
            {  CurrencyIds.BNBBEP20 ,"BNBBEP20" },
            {  CurrencyIds.USDTBEP20 ,"USDTBEP20" },
            {  CurrencyIds.USDCBEP20 ,"USDCBEP20" },
            {  CurrencyIds.BUSD      ,"BUSD" },

            {   CurrencyIds.PerfectMoneyEUR, "PMEUR"},
            {   CurrencyIds.PerfectMoneyUSD, "PMUSD"},
            {   CurrencyIds.Qiwi_EUR_API,    "QWEUR"},
            {   CurrencyIds.Qiwi_KZT_API,    "QWKZT"},
            {   CurrencyIds.Qiwi_RUB_API,    "QWRUB"},
            {   CurrencyIds.Qiwi_USD_API,    "QWUSD"},
            {   CurrencyIds.SberRUB,         "SBERRUB"},
            {   CurrencyIds.TinkoffRUB,      "TCSBRUB"},
            {   CurrencyIds.YandexRUB,       "YAMRUB"},
            {   CurrencyIds.AdvcashUSD,      "ADVCUSD"},
            {   CurrencyIds.AdvcashRUB,      "ADVCRUB"},
            {   CurrencyIds.AdvcashEUR,      "ADVCEUR"},
            {   CurrencyIds.AdvcashUAH,      "ADVCUAH"},
            {   CurrencyIds.Payeer_EUR,      "PREUR"},
            {   CurrencyIds.Payeer_RUB,      "PRRUB"},
            {   CurrencyIds.Payeer_USD,      "PRUSD"},
            {   CurrencyIds.Private24_USD,   "P24USD"},
            {   CurrencyIds.Private24_UAH,   "P24UAH"},
            {   CurrencyIds.OpenCash_EUR,    "OEUR"},
            {   CurrencyIds.OpenCash_RUB,    "ORUB"},
            {   CurrencyIds.OpenCash_USD,    "OUSD"},
            {   CurrencyIds.SkyOpenCash_EUR, "SEUR"},
            {   CurrencyIds.SkyOpenCash_RUB, "SRUB"},
            {   CurrencyIds.SkyOpenCash_USD, "SUSD"},
            {   CurrencyIds.MonoBankUAH,     "MONOBUAH"},
            {   CurrencyIds.PrivateBankUAH,  "CARDUAH"},
            {   CurrencyIds.VisaUAH,         "VISAUAHOLD"},
            {   CurrencyIds.CardRUB2Schet,   "CARDRUB"},
            {   CurrencyIds.EXMO_USD,        "EXMUSD"},
            {   CurrencyIds.EXMO_RUB,        "EXMRUB"},

            {   CurrencyIds.GX_SberRUB,          "GXSBERRUB"},
            {   CurrencyIds.GX_TinkoffRUB,       "GXTCSBRUB"},
            {   CurrencyIds.GX_USDT_TRC,         "GXUSDTTRC20"},
            {   CurrencyIds.GX_UAH,              "GXUAH"},
            {   CurrencyIds.GX_KZT,              "GXKZT"},
            {   CurrencyIds.GX_KSP,              "GXKSP"},
            {   CurrencyIds.GX_TRY,              "GXTRY"},
            {   CurrencyIds.GX_THB,              "GXTHB"},
            {   CurrencyIds.GX_AMD,              "GXAMD"},
            {   CurrencyIds.GX_UZS,              "GXUZS"},
            {   CurrencyIds.GX_EUR,              "GXEUR"},
            {   CurrencyIds.GX_USD,              "GXUSD"},

            {   CurrencyIds.RFB_RUB  ,           "RFBRUB"},
            {   CurrencyIds.Alfa_RUB ,           "ACRUB"},

            {   CurrencyIds.Card_KZT ,           "CARDKZT"},
            {   CurrencyIds.KSP_KZT  ,           "KSPBKZT"},
            {   CurrencyIds.Halyk_KZT,           "HLKBKZT"},

            {   CurrencyIds.Card_UAH ,           "CARDUAH"},
            {   CurrencyIds.PrimeBank_UAH,       "PMBBUAH"},
            {   CurrencyIds.Aval_UAH,            "ABUAH"},

            {   CurrencyIds.Card_TRY,            "CARDTRY"},
            {   CurrencyIds.Card_AMD,            "CARDAMD"},
            {   CurrencyIds.Card_UZS,            "CARDUZS"},
            {   CurrencyIds.Card_EUR,            "CARDEUR"},
            {   CurrencyIds.Card_USD,            "CARDUSD"},

            {   CurrencyIds.P2P_RFB_RUB,         "P2RFBRUB"},
            {   CurrencyIds.P2P_SBER_RUB,        "P2SBERRUB"},
            {   CurrencyIds.P2P_TINK_RUB,        "P2TCSBRUB"},
            {   CurrencyIds.P2P_Alfa_RUB,        "P2ACRUB"},
            {   CurrencyIds.WireTransferTHB,     "WIRETHB"},
            {   CurrencyIds.WireTransferAUD,     "WIREAUD"},
        };

        /// <summary>
        /// Second id-to-code table, separate from Names and never used to build Currencies. Many
        /// payment-method ids map to the same code, such as "RUB" or "USD", so the table cannot be
        /// inverted. Codes can differ from Names for the same id: DOGE gives "XDG" here but "DOGE"
        /// there, and USDTERC gives "USDTERC" here but "USDTERC20" there. It covers fewer ids than
        /// Names. RFB_RUB, the four P2P_ ids and WireTransferAUD have no entry, so the indexer
        /// throws KeyNotFoundException for them. The numbers in the entry comments are not read by
        /// the code.
        /// </summary>
        public static readonly Dictionary<CurrencyIds, string> NCurrencyMap = new Dictionary<CurrencyIds, string>()
        {
            /*101->*/ {  CurrencyIds.BTC     , "BTC" },
            /*201->*/ {  CurrencyIds.BCH     , "BCH" },
            /*301->*/ {  CurrencyIds.BSV     , "BSV" },
            /*601->*/ {  CurrencyIds.DOGE    , "XDG" },
            /*503->*/ {  CurrencyIds.TSST    , "TSST" },    // - LiquidNetwork
            /*501->*/ {  CurrencyIds.ETH     , "ETH" },
            /*401->*/ {  CurrencyIds.LTC     , "LTC" },
            /*701->*/ {  CurrencyIds.XMR     , "XMR" },

            /*502->*/ {  CurrencyIds.USDTERC , "USDTERC" },
            /*1002->*/ {  CurrencyIds.USDTTRC , "USDTTRC" },
            /*1001->*/ {  CurrencyIds.TRX     , "TRX" },
            /*1101->*/ {  CurrencyIds.BNBBEP20 , "BNBBEP20" },
            /*1102->*/ {  CurrencyIds.USDTBEP20 , "USDTBEP20" },
            /*1103->*/ {  CurrencyIds.USDCBEP20 , "USDCBEP20" },
            /*1104->*/ {  CurrencyIds.BUSD      , "BUSD" },

            /*300302->*/{   CurrencyIds.PerfectMoneyEUR, "EUR"},
            /*300301->*/{   CurrencyIds.PerfectMoneyUSD, "USD"},

            /*300202->*/{   CurrencyIds.Qiwi_EUR_API,    "EUR"},
            /*300204->*/{   CurrencyIds.Qiwi_KZT_API,    "KZT"},
            /*300201->*/{   CurrencyIds.Qiwi_RUB_API,    "RUB"},
            /*300203->*/{   CurrencyIds.Qiwi_USD_API,    "USD"},

            /*200101->*/{   CurrencyIds.SberRUB,         "RUB"},
            /*300101->*/{   CurrencyIds.YandexRUB,       "RUB"},

            /*300401->*/{   CurrencyIds.AdvcashUSD,      "USD"},
            /*300402->*/{   CurrencyIds.AdvcashRUB,      "RUB"},
            /*300403->*/{   CurrencyIds.AdvcashEUR,      "EUR"},
            /*300404->*/{   CurrencyIds.AdvcashUAH,      "UAH"},

            /*300503->*/{   CurrencyIds.Payeer_EUR,     "EUR"},
            /*300502->*/{   CurrencyIds.Payeer_RUB,     "RUB"},
            /*300501->*/{   CurrencyIds.Payeer_USD,     "USD"},

            /*200201->*/{   CurrencyIds.Private24_USD,  "USD"},
            /*200202->*/{   CurrencyIds.Private24_UAH,  "UAH"},

            /*010103->*/{    CurrencyIds.OpenCash_EUR,    "EUR"},
            /*010101->*/{    CurrencyIds.OpenCash_RUB,    "RUB"},
            /*010102->*/{    CurrencyIds.OpenCash_USD,    "USD"},

            /*010203->*/{    CurrencyIds.SkyOpenCash_EUR, "EUR"},
            /*010201->*/{    CurrencyIds.SkyOpenCash_RUB, "RUB"},
            /*010202->*/{    CurrencyIds.SkyOpenCash_USD, "USD"},

            /*200302->*/{   CurrencyIds.MonoBankUAH,    "UAH"},
            /*200601->*/{   CurrencyIds.PrivateBankUAH, "UAH"},
            /*200402->*/{   CurrencyIds.VisaUAH,        "UAH"},
            /*300151->*/{   CurrencyIds.CardRUB2Schet,  "RUB"},

            /*300601->*/{   CurrencyIds.EXMO_USD,        "USD"},
            /*300602->*/{   CurrencyIds.EXMO_RUB,        "RUB"},

            /*200501->*/{   CurrencyIds.TinkoffRUB,      "RUB"},

            /*201021->*/{   CurrencyIds.Card_KZT ,           "KZT"},
            /*201022->*/{   CurrencyIds.KSP_KZT  ,           "KZT"},
            /*201023->*/{   CurrencyIds.Halyk_KZT,           "KZT"},

            /*201003->*/{   CurrencyIds.Alfa_RUB ,           "RUB"},

            /*201051->*/{   CurrencyIds.Card_UAH ,           "UAH"},
            /*201054->*/{   CurrencyIds.PrimeBank_UAH,       "UAH"},
            /*201055->*/{   CurrencyIds.Aval_UAH,            "UAH"},

            /*201031->*/{   CurrencyIds.Card_TRY,            "TRY"},
            /*201041->*/{   CurrencyIds.Card_AMD,            "AMD"},
            /*201061->*/{   CurrencyIds.Card_UZS,            "UZS"},
            /*201071->*/{   CurrencyIds.Card_EUR,            "EUR"},
            /*201072->*/{   CurrencyIds.Card_USD,            "USD"},

            /*201132->*/{   CurrencyIds.WireTransferTHB,     "THB"},

            /*200801->*/{   CurrencyIds.GX_SberRUB,          "RUB"},
            /*200802->*/{   CurrencyIds.GX_TinkoffRUB,       "RUB"},
            /*200820->*/{   CurrencyIds.GX_USDT_TRC,         "USDT"},
            /*200851->*/{   CurrencyIds.GX_UAH,              "UAH"},
            /*200821->*/{   CurrencyIds.GX_KZT,              "KZT"},
            /*200822->*/{   CurrencyIds.GX_KSP,              "KSP"},
            /*200831->*/{   CurrencyIds.GX_TRY,              "TRY"},
            /*200832->*/{   CurrencyIds.GX_THB,              "THB"},
            /*200841->*/{   CurrencyIds.GX_AMD,              "AMD"},
            /*200861->*/{   CurrencyIds.GX_UZS,              "UZS"},
            /*200871->*/{   CurrencyIds.GX_EUR,              "EUR"},
            /*200872->*/{   CurrencyIds.GX_USD,              "USD"},
        };
    }
}
