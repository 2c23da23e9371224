/*
 * Flat record of an adjustment sum and price in one currency at a stamp, with a description; it
 * has no base class and no navigation properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;

public class BalanceAdjustmentTotal
{
	public int ID { get; set; }

	public DateTime Stamp { get; set; }


	public CurrencyIds CurrencyId { get; set; }

	public decimal AdjustSum { get; set; }

	public decimal AdjustPrice { get; set; }


	public string Description { get; set; }

}
