namespace shared
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Chart series; the lists run in parallel, so the value at one index in each list belongs to
    /// the same point.
    /// </summary>
    public class CurHistoryView
    {
        /// <summary>
        /// Начало отсчёта времени
        /// </summary>
        public DateTime Start { get; set; }

        /// <summary>
        /// Конец отсчёта времени
        /// </summary>
        public DateTime End { get; set; }

        public List<string> stamps { get; set; } = new List<string>();

        public List<decimal> reserves { get; set; } = new List<decimal>();

        public List<decimal> blocked { get; set; } = new List<decimal>();
        
        public List<decimal> readed { get; set; } = new List<decimal>();
    }

    public class CurHistoryLine
    {
        /// <summary>
        /// Начало воспроизведения цены
        /// </summary>
        public DateTime TimeStart { get; set; }
        
        /// <summary>
        /// Завершение воспроизведения цены
        /// </summary>
        public DateTime TimeEnd { get; set; }
        
        /// <summary>
        /// Курс
        /// </summary>
        public decimal Price { get; set; }
        
        /// <summary>
        /// Баланс
        /// </summary>
        public decimal Balance { get; set; }

        /// <summary>
        /// Прочитанный баланс
        /// </summary>
        public decimal Readed { get; set; }
    }

    /// <summary>
    /// Balance over one price interval, with incoming and outgoing sums and counts for that
    /// interval.
    /// </summary>
    public class CurBalanceFlows
    {
        /// <summary>
        /// Начало воспроизведения цены
        /// </summary>
        public DateTime TimeStart { get; set; }

        /// <summary>
        /// Завершение воспроизведения цены
        /// </summary>
        public DateTime TimeEnd { get; set; }

        /// <summary>
        /// Курс
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// Баланс
        /// </summary>
        public decimal Balance { get; set; }

        /// <summary>
        /// Balance as read; InAmount and OutAmount total the flows, and InCount and OutCount count
        /// them.
        /// </summary>
        public decimal Readed { get; set; }
        public decimal InAmount { get; set; }
        public decimal OutAmount { get; set; }

        public int InCount { get; set; }
        public int OutCount { get; set; }
    }
}
