/*
 * Data shapes for a JSON API that takes a merchant ID and secret. A request wraps these
 * credentials with one options object, whose fixed command name selects the call. CrypResponse
 * wraps the returned data with an ok flag and a status. Property names are the JSON keys under
 * default serializer settings, so renaming one changes the wire format.
 */
using System.Text.Json;

namespace shared
{
    #region Requests
    /// <summary>
    /// T fixes the options type that gets serialized. System.Text.Json writes the members of the
    /// declared type, so members that exist only on a subclass of T are left out.
    /// </summary>
    public class CrypRequest<T> where T : CrypOptions
    {
        public int merchantId { get; set; }
        public string secret { get; set; }
        public T options { get; set; }
    }

    public class CrypOptions
    {
        /// <summary>
        /// Read-only but still serialized. Each subclass overrides it with its own command name,
        /// and the base gives an empty string.
        /// </summary>
        public virtual string command { get => ""; }
        public string currency { get; set; }
    }

    public class CrypOptionsCreateAddress : CrypOptions
    {
        public override string command { get => "generateAddress"; }
    }

    public class CrypOptionsTransactions : CrypOptions
    {
        public override string command { get => "getTransactionsList"; }
        public int confirmations { get; set; }
        public int count { get; set; }
        public int page_num { get; set; }
    }

    public class CrypOptionsSend : CrypOptions
    {
        public override string command { get => "sendFromMerchant"; }
        public string toAddress { get; set; }
        public decimal amount { get; set; }
        public decimal fee_per_transaction { get; set; }
        public int fee_per_byte { get; set; }
    }

	/// <summary>
	/// To send paymentId, the request must be built with this class as T, not with CrypOptionsSend.
	/// </summary>
	public class MoneroOptionsSend : CrypOptionsSend
	{
		public string paymentId { get; set; }
	}

	public class CrypOptionsTransaction : CrypOptions
	{
        public override string command { get => "getTransactionsInfoById"; }
        public int id { get; set; }
	}

	public class CrypOptionsBalance : CrypOptions
    {
        public override string command { get => "getAddressesBalanceSum"; }
        public int confirmations_num { get; set; }
    }

	public class CrypOptionsFees : CrypOptions
	{
		public override string command { get => "getDefaultFeesList"; }
	}
    #endregion

    #region Answers
    public class CrypResponse<T>
    {
        public T data { get; set; }
        public bool isOk { get; set; }
        public int status { get; set; }
    }

    public class CrypCurrenciesList
    {
        public Dictionary<string, CrypCurrency> currencyList { get; set; }

        public class CrypCurrency
        {
            public string logo { get; set; }
            public string name { get; set; }
        }
    }

    public class CrypFeesList
    {
        public Dictionary<string, decimal> defaultFeesList { get; set; }
    }

	public class CrypResult
    {
        public string currency { get; set; }
    }

    public class CrypGenerateAddress : CrypResult
    {
        public string newAaddress { get; set; }
    }

    public class CrypTransactionsList : CrypResult
    {
        /// <summary>
        /// The total comes as a string, not a number.
        /// </summary>
        public string tx_total { get; set; }
        public string currency_logo { get; set; }
        public List<CrypTransaction> transactionsList { get; set; }
    }

    public class CrypTransaction
    {
        public int id { get; set; }
        public int block_number { get; set; }
        public int is_processing_complete { get; set; }
        public string txid { get; set; }
        public string currency { get; set; }
        public string category { get; set; }
        public string to_addr { get; set; }
        public decimal amount { get; set; }
        /// <summary>
        /// The fee and the two times are nullable, so null values in the payload deserialize
        /// without error.
        /// </summary>
        public decimal? fee { get; set; }
        public DateTime? created_at { get; set; }
        public DateTime? blockchain_time { get; set; }
        public int confirmations { get; set; }
    }

    public class CrypSendAnswer : CrypResult
    {
        public int id { get; set; }
    }

    public class CrypBalanceResult : CrypResult
    {
        public decimal balance { get; set; }
    }

    public class CrypTransactionResult : CrypResult
    {
        public CrypTransaction transactionInfo { get; set; }
        public string currency_logo { get; set; }
    }
    #endregion
}
