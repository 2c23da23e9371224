/*
 * Extends ClientBase with identity account fields and a referral name. Most fields are nullable,
 * so a missing value stays null rather than becoming false or zero.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace shared;
//===============================
public class QueryClient: ClientBase
{
    public DateTimeOffset? LockoutEnd { get; set; }

    public bool? TwoFactorEnabled { get; set; }

    public bool? PhoneNumberConfirmed { get; set; }

    public string PhoneNumber { get; set; }

    public bool? EmailConfirmed { get; set; }

    public string Email { get; set; }


    public string UserName { get; set; }

    public bool? LockoutEnabled { get; set; }

    public int? AccessFailedCount { get; set; }

    public string ReferralName { get; set; }
}
//===============================
