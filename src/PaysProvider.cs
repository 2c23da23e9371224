/*
 * A reference entry for a payments provider that reports the PaysProvider link type. Its key is a
 * PaysProviderIds value set in code, not generated by the database.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;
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
