/*
 * Times consecutive steps in milliseconds. Start resets the table and the clock, and each Step
 * records the time since the previous mark. Totals, single step times or a JSON dump are read
 * afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System;

namespace shared;

public class StepStatistic
{
    public Dictionary<string, int> Steps { get; set; }
    protected DateTime prev;
    protected int num;
    protected JsonSerializerOptions options;
    public StepStatistic()
    {
        options = new JsonSerializerOptions()
        {
            WriteIndented = true
        };
    }
    /// <summary>
    /// Must run before Step or StepTime, which use Steps without a null check.
    /// </summary>
    public void Start()
    {
        Steps = new Dictionary<string, int>();
        prev = templates.Time.Now;
        num = 0;
    }
    public void Step(string name = null)
    {
        num++;
        // Unnamed steps are keyed by their running number, and a repeated name overwrites the
        // earlier time.
        Steps[name ?? num.ToString()] = (int)((templates.Time.Now - prev).TotalMilliseconds);
        prev = templates.Time.Now;
    }

    public TimeSpan? StepTime(string step)
    {
        if (!Steps.TryGetValue(step, out int res))
        {
            return null;
        }
        return TimeSpan.FromMilliseconds(res);
    }

    public TimeSpan? AllTime
    {
        get
        {
            // Returns null both before Start and when no step has been recorded.
            if (Steps?.Count > 0)
            {
                return TimeSpan.FromMilliseconds(Steps.Values.Sum());
            }
            return null;
        }
    }

    public string StepsToString()
    {
        return JsonSerializer.Serialize(Steps, options);
    }
}
