namespace shared
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Группа рабочих смен.
    /// </summary>
    public class WorkShiftGroup : ReferenceNamedObject<int>
    {
        /// <summary>
        /// A group of shifts; Begin, End and Operators are request-time data and are not stored.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.WorkShiftGroup;

        /// <summary>
        /// Смены, входящие в группу
        /// </summary>
        public virtual System.Collections.Generic.ICollection<WorkShift> Shifts { get; set; }

        /// <summary>
        /// Начало выбранного периода групп смен
        /// </summary>
        [NotMapped]
        public DateTime Begin { get; set; }

        /// <summary>
        /// Завершение выбранного периода групп смен
        /// </summary>
        [NotMapped]
        public DateTime End { get; set; }

        /// <summary>
        /// Список операторов
        /// </summary>
        [NotMapped]
        public virtual System.Collections.Generic.List<Client> Operators { get; set; }

        /// <summary>
        /// Расчитывать выплаты по зарплате только для группы
        /// </summary>
        public bool CalcSalary { get; set; }
    }
}
