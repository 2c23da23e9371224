/*
 * Records one currency's reserve, price, reserve price and reserve-price change over a start–end
 * time interval.
 */
using System;

namespace shared;

public class BestReserveHistoryLine
{
    public DateTime TimeStart { get; set; }
    public DateTime TimeEnd { get; set; }

    public CurrencyIds CurrencyID { get; set; }

    public float Reserve { get; set; }
    public decimal Price { get; set; }
    public decimal ReservePrice { get; set; }
    public decimal ReservePriceChanges { get; set; }
}
