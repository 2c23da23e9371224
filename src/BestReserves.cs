/*
 * Holds a timestamped reserve for one currency; the static TotalSpan is one hour, shared by all
 * instances, and can be reassigned.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public class BestReserves
{
    public static TimeSpan TotalSpan = TimeSpan.FromHours(1);

    public DateTime Stamp { get; set; }

    public CurrencyIds CurrencyID { get; set; }
    
    public virtual Currency Currency { get; set; }

    public float Reserve { get; set; }
}
