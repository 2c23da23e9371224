// Stand-in for the templates library: the clock and the period unit.
namespace templates;

public static class Time
{
    /// <summary>
    /// The clock the library stamps with: local time.
    /// </summary>
    public static DateTime Now => DateTime.Now;
}

public enum TimePeriods
{
    Minute,
    Hour,
    Day,
    Week,
    Month,
    Year
}
