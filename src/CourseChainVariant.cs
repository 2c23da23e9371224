/*
 * Extends a chain step with pair, optional fiat and target currency fields that are neither mapped
 * to the database nor serialized to JSON.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class CourseChainVariant : CourseChain
{
    [NotMapped]
    [JsonIgnore]
    public CurrencyIds FromID { get; set; }
    [NotMapped]
    [JsonIgnore]
    public CurrencyIds ToID { get; set; }
    [NotMapped]
    [JsonIgnore]
    public CurrencyIds? FiatID { get; set; }
    [NotMapped]
    [JsonIgnore]
    public Currency To { get; set; }
}
