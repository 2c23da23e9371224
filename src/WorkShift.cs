using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Text.Json.Serialization;

namespace shared
{
    /// <summary>
    /// Рабочая смена
    /// </summary>
    public class WorkShift:ReferenceNamedObject<int>
    {
        [NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.WorkShift;

        /// <summary>
        /// Идентификатор группы
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        /// Группа смен
        /// </summary>
        [JsonIgnore]
        public virtual WorkShiftGroup Group { get; set; }

        /// <summary>
        /// Время сдвига 
        /// </summary>
        /// <remarks>Используется для более свободного начала и окончания оплачиваемого периода работы</remarks>
        [NotMapped]
        [JsonIgnore]
        public TimeSpan Shift
        {
            // Stored as text "d.hh:mm"; for example 1.02:30 is one day, two hours and 30 minutes.
            get
            {
                // Blank text means no shift.
                if (string.IsNullOrWhiteSpace(ShiftTxt))
                    return TimeSpan.Zero;
                // Text in any other format throws FormatException.
                return TimeSpan.ParseExact(ShiftTxt, @"d\.hh\:mm", CultureInfo.InvariantCulture);
            }
            // Seconds are dropped, so 00:10:45 is stored as "0.00:10".
            set { ShiftTxt = value.ToString(@"d\.hh\:mm"); }
        }

        /// <summary>
        /// Длительность смены
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public TimeSpan Span
        {
            // Same format and blank-means-zero rule as Shift.
            get
            {
                if (string.IsNullOrWhiteSpace(SpanTxt))
                    return TimeSpan.Zero;
                return TimeSpan.ParseExact(SpanTxt, @"d\.hh\:mm", CultureInfo.InvariantCulture);
            }
            // Drops seconds and sub-second parts when storing.
            set { SpanTxt = value.ToString(@"d\.hh\:mm"); }
        }

        /// <summary>
        /// Графики операторов в смене
        /// </summary>
        [JsonIgnore]
        public virtual System.Collections.Generic.ICollection<WorkShiftShedule> Shedule { get; set; }

        /// <summary>
        /// Идентификатор выбранного клиента
        /// </summary>
        [NotMapped]
        public int ClientID { get; set; }

        /// <summary>
        /// Запись времени сдвига
        /// </summary>
        public string ShiftTxt { get; set; }

        /// <summary>
        /// Запись длительности смены
        /// </summary>
        public string SpanTxt { get; set; }

    }
}
