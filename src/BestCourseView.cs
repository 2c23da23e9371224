/*
 * Holds the result of a course comparison: it extends the request with the resolved currencies and
 * display names, one line per exchanger and a list of error messages.
 */
namespace shared
{
    using System.Collections.Generic;

    /// <summary>
    /// Сравнение курсов
    /// </summary>
    public class BestCourseView : BestCourseViewRequest
    {
        public Currency From { get; set; }
        public Currency To { get; set; }
        public string FromName { get; set; }
        public string ToName { get; set; }

        /// <summary>
        /// Each line gives one exchanger's sums, reserve and average commission.
        /// </summary>
        public List<BestCourseViewLine> Lines { get; set; } 

        public List<string> Errors { get; set; }
    }

    public class BestCourseViewLine
    {
        public int Order { get; set; }
        public string Exchanger { get; set; }
        public decimal FromSum { get; set; }
        public decimal ToSum { get; set; }
        public float Reserve { get; set; }
        public decimal AvgCommission { get; set; }
    }   
}
