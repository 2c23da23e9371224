/*
 * Three decimal figures, with their snake_case names kept as they stand.
 */
namespace shared;

public class FchangeStatResponse
{
    public decimal stat_summ_in_usd { get; set; }
    public decimal stat_admin_summ { get; set; }
    public decimal pribil_proc { get; set; }
}
