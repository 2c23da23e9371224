using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared
{
    /// <summary>
    /// Stored currency entity with its links. FiatAnalog, BaseCurrency and FeeCurrency each pair
    /// with the list of currencies that point back to them.
    /// </summary>
    public class Currency : CurrencyFlat
    {
        [ForeignKey("FiatAnalogID")]
        public virtual Currency FiatAnalog { get; set; }

        [ForeignKey("BaseCurrencyID")]
        public virtual Currency BaseCurrency { get; set; }

        [ForeignKey("FeeCurrencyID")]
        public virtual Currency FeeCurrency { get; set; }

        [InverseProperty("FiatAnalog")]
        public virtual List<Currency> NoFiatAnalogs { get; set; }

        [InverseProperty("BaseCurrency")]
        public virtual List<Currency> Childs { get; set; }

        [InverseProperty("FeeCurrency")]
        public virtual List<Currency> FeeConsumers { get; set; }

        /// <summary>
        /// Имя валюты в панели управления.
        /// </summary>
        public string AdminName { get; set; }

        /// <summary>
        ///     Валюта конкурент.
        /// </summary>
        /// <!--
        ///     Баланс в конкурентной валюте зависит от деликатных терок.
        ///     Сейчас конкурентной валюте выделено 25% от баланса счета - ConcurentBalance.
        ///     При отсутствии остатка на валюте, отрывать его от денег, которые совсем недалеко ушли. А также
        ///     серьезно подумать о логике подбора валюты, на котелок выплаты может просто ничего не упасть и
        ///     оверсумму тогда удлиннять, чтобы опустить завершения.
        /// -->
        public CurrencyIds? ConcurrentID { get; set; }

        /// <summary>
        ///     Валюта видна только для администратора.
        /// </summary>
        /// <!--
        ///     Многие валюты для API выплат не закреплены на пивотах, но их надо парсить.
        ///     Также Bitcoin, есть спам с парсингом прихода - Bitcoin - не надо его показывать клиентам.
        /// -->
        public bool AdminVisible { get; set; }
        /// <summary>
        /// Navigation properties are not part of EqualData or CloneData.
        /// </summary>
        public virtual PaySysInfo PaySystem { get; set; }
        [JsonIgnore]
        public virtual IEnumerable<PaySysManagedAccount> ManagedAccounts { get; set; }

        public virtual List<CurrencyMapping> Mappings { get; set; }

        /// <summary>
        /// Шаблон структуры Extended свойств аккаунта
        /// </summary>
        [NotMapped]
        public List<AccountExtInfo> AccountExtInfoTemplate { get; set; }
        /// <summary>
        /// Extends the base comparison with the fields for the admin panel and the competing
        /// currency.
        /// </summary>
        public bool EqualData(Currency other)
        {

            return base.EqualData(other) &&
                AdminVisible == other.AdminVisible &&
                AdminName == other.AdminName &&
                ConcurrentID == other.ConcurrentID;
        }
        /// <summary>
        /// Makes a new Currency when none is given. Navigation properties are never copied.
        /// </summary>
        public Currency CloneData(Currency other=null)
        {
            if(other==null)
                other = new Currency();

            base.CloneData(other);
            other.AdminName = AdminName;
            other.AdminVisible = AdminVisible;
            other.ConcurrentID = ConcurrentID;
            return other;
        }

    }
}
