/*
 * Ties a Client to a rank and an hourly rate and reports the Employee link type.
 */
using System.ComponentModel.DataAnnotations;

namespace shared;

public class Employee : ReferenceObject<int>
{
    public override ObjectLinkTypes TypeId => ObjectLinkTypes.Employee;

    public int ClientID { get; set; }
    public virtual Client Client { get; set; }

    public int Rank { get; set; }
    public decimal HourRate { get; set; }
}
