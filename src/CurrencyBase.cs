using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Text.Encodings.Web;
using System.Text.Unicode;


namespace shared
{
    /// <summary>
    /// Naming and rounding settings shared by every currency type.
    /// </summary>
    public abstract class CurrencyBase : ReferenceNamedObject<CurrencyIds>
    {
        /// <summary>
        /// Тип объекта ссылки в справочнике
        /// </summary>
        [NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.Currency;

        /// <summary>
        /// Маленькое имя в обменнике.
        /// </summary>
        public string SmallName { get; set; }

        /// <summary>
        ///     Длинное имя в обменнике.
        /// </summary>
        public string LongName { get; set; }

        /// <summary>
        /// Закругляет знаков после запятой в форматировании сумы.
        /// </summary>
        public Byte RoundDecimal { get; set; }

        /// <summary>
        /// Закругляет знаков после запятой в форматирование суммы к выплате.
        /// </summary>
        public Byte PayRoundDecimal { get; set; }

        /// <summary>
        /// Compares only the data fields of this level and its base, not navigation properties.
        /// </summary>
        public bool EqualData(CurrencyBase other)
        {
            if (other == null) return false;
            return SmallName == other.SmallName &&
                LongName == other.LongName &&
                RoundDecimal == other.RoundDecimal &&
                PayRoundDecimal == other.PayRoundDecimal &&
                base.EqualData(other);
        }
        /// <summary>
        /// Copies this level's fields onto other and returns it. The base fields are copied first.
        /// </summary>
        public CurrencyBase CloneData(CurrencyBase other)
        {
            base.CloneData(other);
            other.SmallName = SmallName;
            other.LongName = LongName;
            other.RoundDecimal = RoundDecimal;
            other.PayRoundDecimal = PayRoundDecimal;
            return other;
        }

    }
}
