/*
 * Models wallet transactions as a Bitcoin node reports them. The base holds the per-output fields,
 * BtcTransaction adds details, conflicts and hex, and BtcTransactionRecord is the stored form with
 * its own state. The record turns the node's Unix-second times into UTC DateTime values and
 * identifies an output as txid plus vout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class BtcTransactionBase
{
	[Column(TypeName = "varchar(64)")]
	public string txid { get; set; }

	public string address { get; set; }

	public BtcTransactionCategory category { get; set; }

	public decimal amount { get; set; }

	public decimal fee { get; set; }

	public int vout { get; set; }

	public int confirmations { get; set; }

	public bool generated { get; set; }

	[Column(TypeName = "varchar(64)")]
	public string blockhash { get; set; }

	public int blockindex { get; set; }

	public long blocktime { get; set; }

	public long time { get; set; }

	public long timereceived { get; set; }

	/// <summary>
	/// The node's JSON key contains a hyphen, so it is mapped explicitly.
	/// </summary>
	[JsonPropertyName("bip125-replaceable")]
	public string bip125replaceable { get; set; }

	public bool abandoned { get; set; }
}

public class BtcTransactionDetail
{
	public string address { get; set; }

	public string category { get; set; }

	public decimal amount { get; set; }

	public int vout { get; set; }
}

public class BtcTransaction : BtcTransactionBase
{
	public IList<object> walletconflicts { get; set; }

	public IList<BtcTransactionDetail> details { get; set; }

	public string hex { get; set; }
}

public class BtcTransactionRecord : BtcTransactionBase
{
    public BtcTransactionStates State { get; set; } = BtcTransactionStates.Registered;
	
    private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Field-by-field equality over every stored column and State; other must not be null.
	/// Comparing the DateTime views matches comparing the raw seconds, since the conversion is
	/// one-to-one.
	/// </summary>
	public bool Equal(BtcTransactionRecord other)
	{
		return txid == other.txid &&
				address == other.address &&
				vout == other.vout &&
				category == other.category &&
				amount == other.amount &&
				fee == other.fee &&
				confirmations == other.confirmations &&
				generated == other.generated &&
				blockhash == other.blockhash &&
				blockindex == other.blockindex &&
				BlockTime == other.BlockTime &&
				Time == other.Time &&
				TimeReceived == other.TimeReceived &&
				bip125replaceable == other.bip125replaceable &&
				abandoned == other.abandoned &&
				State == other.State;
	}

	[NotMapped]
	public DateTime BlockTime => EpochToDateTime(blocktime);

	[NotMapped]
	public DateTime Time => EpochToDateTime(time);

	[NotMapped]
	public DateTime TimeReceived => EpochToDateTime(timereceived);

	/// <summary>
	/// The node value "unknown" gives null and "yes" gives true. Anything else, including "no" or a
	/// null string, gives false.
	/// </summary>
	[NotMapped]
	public bool? Replaceable => bip125replaceable == "unknown" ? null : bip125replaceable == "yes";

	/// <summary>
	/// Converts seconds since the Unix epoch to a UTC DateTime: 0 gives the epoch itself and 3600
	/// one hour later. Values outside the DateTimeOffset range throw ArgumentOutOfRangeException.
	/// </summary>
	public static DateTime EpochToDateTime(long seconds)
	{
		return DateTimeOffset.FromUnixTimeSeconds(seconds).UtcDateTime;
	}

	/// <summary>
	/// A UTC DateTime, as EpochToDateTime gives, converts back exactly; one of unspecified kind is
	/// taken as local time.
	/// </summary>
	public static long DateTimeToEpoch(DateTime time)
	{
		return new DateTimeOffset(time).ToUnixTimeSeconds();
	}

	/// <summary>
	/// Joins txid and output index with a hyphen, so txid ab with vout 1 gives ab-1 and each output
	/// of one transaction has its own id.
	/// </summary>
	[NotMapped]
	public string TxID
	{
		get
		{
			return $"{txid}-{vout}";
		}
	}
}
