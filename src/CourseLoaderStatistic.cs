/*
 * Timing and counting figures for a loading step, built on StepStatistic. Most raw counters are
 * marked JsonIgnore, and the read-only properties below turn them into display strings and
 * TimeSpan values, so JSON carries the formatted forms rather than the raw numbers.
 */
using System.Text.Json.Serialization;

namespace shared
{
    public class CourseLoaderStatistic : StepStatistic
    {
        [JsonIgnore]
        public int AverageTimeSave { get; set; }
        
        [JsonIgnore]
        public int AverageTimeSaveCount { get; set; }
        
        [JsonIgnore]
        public int AverageTimeLoad { get; set; }
        
        public int AverageTimeLoadCount { get; set; }
        
        [JsonIgnore]
        public int AverageTimeParse { get; set; }

        [JsonIgnore]
        public int DelayCount { get; set; }

        [JsonIgnore]
        public int AverageTimeParseCount { get; set; }

        [JsonIgnore]
        public int Skips { get; set; }
        [JsonIgnore]
        public int Loads { get; set; }
        [JsonIgnore]
        public double LoadDelay { get; set; }
        [JsonIgnore]
        public double LastDelay { get; set; }
        [JsonIgnore]
        public double LoadPeriod { get; set; }
        [JsonIgnore]
        public double LastPeriod { get; set; }
        [JsonIgnore]
        public double WaitCalc { get; set; }
        [JsonIgnore]
        public int WaitCalcCount { get; set; }

        public TimeSpan Sleep { get; set; }
        /// <summary>
        /// A public field rather than a property, starting at DateTime.MinValue until code assigns
        /// a real stamp.
        /// </summary>
        public DateTime LastHeadStamp = DateTime.MinValue;
        public DateTime LastSaved { get; set; }
        public double ShiftSeconds { get; set; }

        /// <summary>
        /// Joins the two counters with a slash: Skips 3 and Loads 10 give "3 / 10".
        /// </summary>
        public string SkipLoads { get => $"{Skips} / {Loads}"; }
        /// <summary>
        /// Each value is shown with three decimals, so 0.12345 becomes 0.123.
        /// </summary>
        public string DelayPeriodWaitCalc => $"{LoadDelay.ToString("F3")} / {LoadPeriod.ToString("F3")} / {WaitCalc.ToString("F3")}";
        public string LastDelayPeriod => LastDelay.ToString("F3") + " / " + LastPeriod.ToString("F3");
        /// <summary>
        /// The integer averages are read as milliseconds, so AverageTimeLoad 1500 gives 1.5
        /// seconds.
        /// </summary>
        public TimeSpan AverageLoad => TimeSpan.FromMilliseconds(AverageTimeLoad);
        public TimeSpan AverageParse => TimeSpan.FromMilliseconds(AverageTimeParse);
        public TimeSpan AverageSave => TimeSpan.FromMilliseconds(AverageTimeSave);
    }
}
