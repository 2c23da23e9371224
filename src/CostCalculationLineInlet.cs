/*
 * Joins two cost calculation lines, Source and Line, and records a sum and a cost for the pair.
 * Both navigations are left out of JSON.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class CostCalculationLineInlet
{
    [InverseProperty(nameof(CostCalculationLine.Sources))]
    [JsonIgnore]
    public virtual CostCalculationLine Line { get; set; }
    public int LineID { get; set; }

    [InverseProperty(nameof(CostCalculationLine.Destinations))]
    [JsonIgnore]
    public virtual CostCalculationLine Source { get; set; }
    public int SourceID { get; set; }

    public decimal Sum { get; set; }

    public decimal Cost { get; set; }

}
