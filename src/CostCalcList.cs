/*
 * Pairs a sequence of cost calculations with a list size value.
 */
using System.Collections.Generic;

namespace shared;

public class CostCalcList
{
    public int ListSize { get; set; }
    public IEnumerable<CostCalculation> Costs { get; set; }
}
