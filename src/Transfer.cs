/*
 * A transfer with its inlets, outlets, optional task, state, description, operation id and
 * free-form Extras text, plus the JSON types held in that text. TransferExtras converts itself to
 * and from JSON. CrypTransferExtras adds blockchain details and can be filled from a
 * CrypTransaction.
 */
using shared;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;

namespace shared;
//================================
public class Transfer : TransferBase
{
    [NotMapped]
    public override ObjectLinkTypes TypeId { get { return ObjectLinkTypes.Transfer; } }

    public virtual ICollection<TransferInlet> Inlets { get; set; }

    public virtual ICollection<TransferOutlet> Outlets { get; set; }

    public virtual TransferTask Task { get; set; }

    /// <summary>
    /// TaskID is the nullable foreign key for Task, so a transfer can exist without a task.
    /// </summary>
    [ForeignKey("Task")]
    public int? TaskID { get; set; }

    public TransferStates State { get; set; }

    public string Description { get; set; }

    public string OperationID { get; set; }

    public string Extras { get; set; }
}
//================================
public class TransferExtRecord
{
    public string Id { get; set; }
    public TransferExtras Extras { get; set; }
}
//================================
public class TransferExtras
{
    public string ScreenName { get; set; }    //24.12.2022 адрес счета на бирже, с которого/на который производится списание/зачисление
    public string NumDoc { get; set; }        //номер документа, как его нашли на бирже или как реально делался перевод

    public override string ToString()
    {
        // Serializes using the runtime type, so a CrypTransferExtras instance keeps its blockchain
        // fields in the output.
        return JsonSerializer.Serialize(this, GetType());
    }

    public static TransferExtras FromString(string str)
    {
        // Reads only the base fields, and System.Text.Json ignores any extra properties by
        // default.
        return JsonSerializer.Deserialize<TransferExtras>(str);
    }
}
public class CrypTransferExtras : TransferExtras
{
    public int BlockNumber { get; set; }

    public int IsProcessingComplete { get; set; }

    public DateTime BlockChainTime { get; set; }

    public int Confirmations { get; set; }

    public decimal? ByteFee { get; set; }

    public CrypTransferExtras()
    {
    }

    public CrypTransferExtras(CrypTransaction transaction)
    {
        NumDoc = transaction.txid;
        BlockNumber = transaction.block_number;
        IsProcessingComplete = transaction.is_processing_complete;
        // A missing blockchain time is stored as DateTime.MinValue, while ByteFee stays null.
        BlockChainTime = transaction.blockchain_time ?? DateTime.MinValue;
        Confirmations = transaction.confirmations;
    }

    /// <summary>
    /// Hides the base FromString. Null or whitespace input returns an empty instance instead of
    /// being passed to the deserializer.
    /// </summary>
    public static new CrypTransferExtras FromString(string str)
    {
        if (string.IsNullOrWhiteSpace(str))
            return new CrypTransferExtras();
        else
            return JsonSerializer.Deserialize<CrypTransferExtras>(str);
    }
}
//================================
