/*
 * Plain data holder with a client-facing copy of a currency's limits and rounding and of its
 * payment system's names. It has no logic, so whatever fills it decides every value.
 */
namespace shared.client;

/// <summary>
/// Currency as clients see it.
/// </summary>
public class VCurrency
{
    /// <summary>
    /// IDs are plain ints here, so enum-typed IDs such as CurrencyIds need an explicit cast when
    /// copied in.
    /// </summary>
    public int ID { get; set; }
    public int PaySystemID { get; set; }
    public string PaySysSmallName { get; set; }
    public string PaySysLongName { get; set; }
    public string PaySysName { get; set; }
    public string PaySysCssClass { get; set; }
    public CurrencyTypes Type { get; set; }
    public string SmallName { get; set; }
    public string LongName { get; set; }
    public string Name { get; set; }
    public decimal MinSumTransfer { get; set; }
    public byte RoundDecimal { get; set; }
    public byte PayRoundDecimal { get; set; }
    public bool NeedSpecifyPayer { get; set; }
    public decimal MaxExchangeSum { get; set; }
    public decimal MaxExchangeSumOut { get; set; }
    public decimal ClientBase { get; set; }
    public decimal MinSumTransferOut { get; set; }
    public decimal MinOneTransferSum { get; set; }
    public decimal MinOneTransferSumOut { get; set; }
    public decimal MaxOneTransferSum { get; set; }
    public decimal MaxOneTransferSumOut { get; set; }
}
