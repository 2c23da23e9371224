namespace shared
{
    using System.Text.Json.Serialization;
    using templates;

    /// <summary>
    /// Менеджер полей ввода для рассчета курсов
    /// </summary>
    public class CourseCalcManager : CourseCalc
    {
        /// <summary>
        /// Короткое отображение дополнительной комиссии по направлению
        /// </summary>
        /// <param name="direct">Направление для привязки</param>
        /// <returns>Отображаемые числовые символы с разделителем точкой</returns>
        public string GetMinProfit(CourseDirects direct = CourseDirects.None)
        {
            // None means use the calculator's current direction.
            if (direct == CourseDirects.None)
                direct = Direct;
            // Markups are stored as fractions and shown as percent; for example 0.0125 is
            // displayed as "1.25".
            var val = direct switch
            {
                CourseDirects.Neutral => Course?.MinProfit,
                CourseDirects.Reverse => Course?.MinProfitDirReverse,
                CourseDirects.Match => Course?.MinProfitDirMatch,
                _ => Course?.MinProfit,
            };
            // A comma separator from the culture becomes a dot, so the text is always
            // dot-separated with two decimals.
            return (100 * (val ?? decimal.Zero)).ToString("F2").Replace(",", ".");
        }

        /// <summary>
        /// Запись дополнительной комиссии по направлению
        /// </summary>
        /// <param name="valstr">Редуцированная строка вида X.XX</param>
        /// <param name="direct">Направление для привязки</param>
        public void SetMinProfit(string valstr, CourseDirects direct = CourseDirects.None)
        {
            // Does nothing without a course; text that cannot be parsed is stored as 0.
            if (Course != null)
            {
                if (direct == CourseDirects.None)
                    direct = Direct;
                switch (direct)
                {
                    case CourseDirects.Reverse:
                        // Percent text becomes a fraction; for example "1.25" is stored as 0.0125.
                        Course.MinProfitDirReverse = valstr.ToDecimal().GetValueOrDefault() / 100;
                        break;
                    case CourseDirects.Match:
                        Course.MinProfitDirMatch = valstr.ToDecimal().GetValueOrDefault() / 100;
                        break;
                    default:
                        Course.MinProfit = valstr.ToDecimal().GetValueOrDefault() / 100;
                        break;
                }
            }
        }

        /// <summary>
        /// Короткое отображение дополнительной комиссии кросс курса для заявителя по направлению
        /// </summary>
        /// <param name="direct">Направление для привязки</param>
        /// <returns>Отображаемые числовые символы с разделителем точкой</returns>
        public string GetCrossMinProfit(CourseDirects direct = CourseDirects.None)
        {
            if (direct == CourseDirects.None)
                direct = Direct;
            // Any unknown direction falls back to the direct cross markup, the same rule as
            // GetMinProfit.
            var val = direct switch
            {
                CourseDirects.Neutral => Course?.CrossMinProfit,
                CourseDirects.Reverse => Course?.CrossMinProfitDirReverse,
                CourseDirects.Match => Course?.CrossMinProfitDirMatch,
                _ => Course?.CrossMinProfit,
            };
            return (100 * (val ?? decimal.Zero)).ToString("F2").Replace(",", ".");
        }

        /// <summary>
        /// Запись дополнительной комиссии кросс курса для заявителя по направлению
        /// </summary>
        /// <param name="valstr">Редуцированная строка вида X.XX</param>
        /// <param name="direct">Направление для привязки</param>
        public void SetCrossMinProfit(string valstr, CourseDirects direct = CourseDirects.None)
        {
            // The direction is resolved before the null-course check here, but the result is the
            // same because nothing is written without a course.
            if (direct == CourseDirects.None)
                direct = Direct;
            if (Course != null)
            {
                switch (direct)
                {
                    case CourseDirects.Reverse: Course.CrossMinProfitDirReverse = valstr.ToDecimal().GetValueOrDefault() / 100; break;
                    case CourseDirects.Match: Course.CrossMinProfitDirMatch = valstr.ToDecimal().GetValueOrDefault() / 100; break;
                    default: Course.CrossMinProfit = valstr.ToDecimal().GetValueOrDefault() / 100; break;
                }
            }
        }

        /// <summary>
        /// Представление для ввода комиссии кросс обменника
        /// </summary>
        /// <example>formNumber.js->initField->_field.txt.on('change input@idelayinput'</example>
        [JsonIgnore]
        public string TargetProfitEdit
        {
            // Entry takes percent and stores a fraction; a missing course ignores the input, and
            // text that cannot be parsed is stored as 0.
            set { if (Course != null) Course.TargetProfit = value.ToDecimal().GetValueOrDefault() / 100; }

            get => ((Course?.TargetProfit ?? decimal.Zero) * 100).ToString("F2").Replace(",", ".");
        }
    }
}
