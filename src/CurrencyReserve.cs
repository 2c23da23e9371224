/*
 * Computes, once in the constructor, how much of a currency can be sent and received, using its
 * managed accounts at a given stamp. When the currency has a base currency, accounts and limits
 * are read from the base, while CurrencyID and Currency keep the original. Any exception is caught
 * and passed to XException.MessageTrace, and figures not yet computed stay at zero.
 */
using System;
using System.Linq;

using templates;

namespace shared;

public class CurrencyReserve
{
    public CurrencyIds CurrencyID { get; set; }
    public Currency Currency { get; set; }
    public decimal Reserve { get; set; }
    public int OutAccounts { get; set; }
    public int InAccounts { get; set; }
    public decimal Price { get; set; }
    /// <summary>
    /// The constructor never sets Price; with Reserve 2.5 and Price 40000 this gives 100000.
    /// </summary>
    public decimal ReservePrice { get { return Reserve * Price; } }
    public decimal ReserveAll { get; set; }
    public decimal ReserveReceive { get; set; }
    public decimal ReserveSend { get; set; }
    public decimal InLimit { get; set; }

    public CurrencyReserve()
    {
    }

    public CurrencyReserve(Currency currency, DateTime stamp)
    {
        Currency = currency;

        try
        {

            CurrencyID = currency.ID;

            if (currency.BaseCurrencyID != null)
            {
                currency = currency.BaseCurrency;
            }


            // Every figure counts only non-deleted accounts of that pay system. Here an account
            // also needs both out flags and an OutLimit plus ReserveCorrection above
            // MinSumTransferOut.
            OutAccounts = currency.ManagedAccounts?.Count(a => !a.Deleted && a.PaySystemID == currency.PaySystemID && a.OutActive && a.OutActiveAdmin
                && (a?.OutLimit(stamp, currency.PayRoundDecimal) + currency.ReserveCorrection) > currency.MinSumTransferOut) ?? 0;

            InAccounts = currency.ManagedAccounts?.Count(a => !a.Deleted && a.PaySystemID == currency.PaySystemID && a.InActive && a.InActiveAdmin
            && a?.InLimit(stamp) > (currency.MinSumTransfer)) ?? 0;

            // DefaultIfEmpty with b?. makes Sum return 0 when no account matches, ?? 0 covers a
            // null account list, and Math.Max floors the total at 0.
            Reserve = Math.Max((currency.ManagedAccounts?.Where(a => !a.Deleted && a.PaySystemID == currency.PaySystemID && a.OutActive && a.OutActiveAdmin).DefaultIfEmpty().Sum(b => b?.OutLimit(stamp, currency.PayRoundDecimal))) ?? 0, 0);


            // Free value is clamped per account, so an account with operative 20 and blocked 50
            // adds 0 instead of lowering another account's 70.
            ReserveReceive = currency.ManagedAccounts?.Where(a => !a.Deleted && a.PaySystemID == currency.PaySystemID && a.BuyReserveUse).DefaultIfEmpty().Sum(b => Math.Max((b?.OperativeValue ?? 0) - (b?.BlockedValue ?? 0), 0)) ?? 0;

            ReserveSend = currency.ManagedAccounts?.Where(a => !a.Deleted && a.PaySystemID == currency.PaySystemID && a.SellReserveUse).DefaultIfEmpty().Sum(b => Math.Max((b?.OperativeValue ?? 0) - (b?.BlockedValue ?? 0), 0)) ?? 0;

            ReserveAll = Math.Max(currency.ManagedAccounts?.Where(a => !a.Deleted && a.PaySystemID == currency.PaySystemID).DefaultIfEmpty().Sum(b => b?.OperativeValue ?? 0) ?? 0, 0);

            InLimit = Math.Max((currency.ManagedAccounts?.Where(a => !a.Deleted && a.PaySystemID == currency.PaySystemID && a.InActive && a.InActiveAdmin).DefaultIfEmpty().Sum(a => a?.InLimit(stamp))) ?? 0, 0);
        }
        catch(Exception x)
        {
            XException.MessageTrace(x);
        }


    }
}
