using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;
//=============================
public enum PaysProviderIds
{
    Unknown = 0,
    BinanceCrypt = 1,
    /// <summary>
    /// These values must stay stable because the ID is stored as given and never generated.
    /// </summary>
    Crypts = 2
}
//=============================
public class PaysProviderInfo : ReferenceNamedObject<PaysProviderIds>
{
    [NotMapped]
    public override ObjectLinkTypes TypeId
    {
        get { return ObjectLinkTypes.PaysProvider; }
    }

    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public override PaysProviderIds ID { get; set; }
}
//=============================
