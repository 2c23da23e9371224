using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Unicode;

namespace shared
{
    /// <summary>
    /// Currency settings without navigation properties. ID is assigned by the application, not by
    /// the database.
    /// </summary>
    public abstract class CurrencyFlat : CurrencyBase
    {
        /// <summary>
        /// Ids come from CurrencyIds values, so the database must not generate them.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public override CurrencyIds ID { get; set; }

        /// <summary>
        /// Платежная система.
        /// </summary>
        public PaySystemIds PaySystemID { get; set; }

        /// <summary>
        /// Направление обменов.
        /// </summary>
        public CurrencyTypes Type { get; set; }

        /// <summary>
        ///     Валюта для определения курса.
        /// </summary>
        public CurrencyIds? FiatAnalogID { get; set; }

        /// <summary>
        ///     Минимальный остаток на счете.
        /// </summary>
        public decimal MinBalance { get; set; }

        /// <summary>
        ///     Оборачиваемость(примерно на сколько хватает этой суммы при средней сумме в 100 долларов).
        /// </summary>
        /// <!--
        ///     Опциональный аттрибут, полезен при выборе счета вывода, в одной платежной системе может быть
        ///     243550 тенге, а на требуемый обмен хватает только на 100 долларов, зато на счете есть резерв
        ///     в билетах по доллару, то есть лучше выбрать билеты по доллару. При оборачиваемости равной
        ///     одному в диапазоне от 100 до 200 часто тупо брать ту сумму выводит полностью, если нужная валюта
        ///     имеет мало сумм платежей. А если в диапазоне после сотни появляется второй счет, то там
        ///     более равномерное распределение вывода по счетам.
        ///     Сумма может достигать 5000, если на счет приходят крупные суммы, а выводит лимитированными
        ///     суммами - они все дробятся тупо по головокружительному коду, это сделано на sim DragonPay topUp
        /// -->
        public decimal TargetBalance { get; set; }

        /// <summary>
        ///     Оборачиваемость(примерно на сколько хватает этой суммы при средней сумме в 100 долларов).
        /// </summary>
        /// <!--
        ///     Опциональный аттрибут, полезен при выборе счета вывода, в одной платежной системе может быть
        ///     243550 тенге, а на требуемый обмен хватает только на 100 долларов, зато на счете есть резерв
        ///     в билетах по доллару, то есть лучше выбрать билеты по доллару. При оборачиваемости равной
        ///     одному в диапазоне от 100 до 200 часто тупо брать ту сумму выводит полностью, если нужная валюта
        ///     имеет мало сумм платежей. А если в диапазоне после сотни появляется второй счет, то там
        ///     более равномерное распределение вывода по счетам.
        ///     Сумма может достигать 5000, если на счет приходят крупные суммы, а выводит лимитированными
        ///     суммами - они все дробятся тупо по головокружительному коду, это сделано на sim DragonPay topUp
        /// -->
        public decimal MaxBalance { get; set; }

        /// <summary>
        ///     Оверсумма. Излишний остаток. Будет выведено значительно больше срочно.
        /// </summary>
        public decimal OverBalance { get; set; }

        /// <summary>
        ///     Конкурирующий остаток.
        /// </summary>
        public float ConcurentBalance { get; set; }

        /// <summary>
        ///     Глубина продаж.
        /// </summary>
        public int AvgDeep { get; set; }

        /// <summary>
        ///     Валюта неактивна как входящая.
        /// </summary>
        public bool InActive { get; set; }

        /// <summary>
        ///     Валюта неактивна как исходящая.
        /// </summary>
        public bool OutActive { get; set; }

        /// <summary>
        ///     Средняя комиссия рассчитанная за неделю.
        /// </summary>
        public decimal AvgCommission { get; set; }

        /// <summary>
        ///     Необходимая сумма для авторизации.
        /// </summary>
        /// <!--
        ///     Иногда перед отправкой денег необходимо авторизоваться переводом, эти деньги захолдированы на
        ///     счету для возврата, напишем страничку необходимости, которую уже видят все
        ///     Если перевод в долларах, а к выплате в гривне, то функционал сам пересчитает сумму
        /// -->
        public decimal AccountAuthSum { get; set; }
        /// <summary>
        ///     Порядок сортировки.
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        ///     Сдвиг покупочной цены.
        /// </summary>
        public decimal ShiftBuyPrice { get; set; }

        /// <summary>
        ///     Сдвиг цены получения.
        /// </summary>
        public decimal ShiftProfitReceive { get; set; }

        /// <summary>
        ///     Сдвиг цены отправки.
        /// </summary>
        public decimal ShiftProfitSend { get; set; }

        /// <summary>
        ///     Средняя комиссия по приходу.
        /// </summary>
        public decimal AvgInpayCommission { get; set; }

        /// <summary>
        ///     Bкисла в которую идет конвертация от всех остальных валют в чистом виде.
        /// </summary>
        public decimal ClientBase { get; set; }

        /// <summary>
        ///     Направление обменов.
        /// </summary>
        public int BalanceDirect { get; set; }

        /// <summary>
        /// Перевод направления обмена в обратное по достижении резерва.
        /// </summary>
        public bool DirectAutoToggle { get; set; }

        /// <summary>
        /// Связанная валюта.
        /// </summary>
        /// <remarks>
        /// Используется в случае, если в курс валюты нужно положить часть цены другой валюты,
        /// например, когда банк переводит вам рубли которые покупаются на 8% дешевле рыночной цены.
        /// </remarks>
        public CurrencyIds? BaseCurrencyID { get; set; }

        /// <summary>
        /// Закругление при расчете рейтинга выплат.
        /// </summary>
        public int RatingRound { get; set; }

        /// <summary>
        /// Процесс переключения направления.
        /// </summary>
        public DirectAutoToggleTypes DirectAutoToggleType { get; set; }

        /// <summary>
        /// Время последнего переключения.
        /// </summary>
        public DateTime LastDirectToggle { get; set; }

        /// <summary>
        /// ИД события смены направления.
        /// </summary>
        public int ReasonDirectToggle { get; set; }

        /// <summary>
        /// Currency in which fees for this currency are charged. Its navigation property is
        /// FeeCurrency on Currency.
        /// </summary>
        public CurrencyIds? FeeCurrencyID { get; set; }

        public decimal MinSumTransfer { get; set; }

        public decimal MinSumTransferOut { get; set; }

        /// <summary>
        ///     Объем операций направления обмена.
        /// </summary>
        public decimal MaxExchangeSum { get; set; }

        /// <summary>
        ///     Объем операций направления выдачи.
        /// </summary>
        public decimal MaxExchangeSumOut { get; set; }

        /// <summary>
        /// Per-transfer limits, with separate values for the incoming and outgoing directions.
        /// </summary>
        public decimal MinOneTransferSum { get; set; }

        public decimal MinOneTransferSumOut { get; set; }

        public decimal MaxOneTransferSum { get; set; }

        public decimal MaxOneTransferSumOut { get; set; }


        /// <summary>
        /// Автоматический расчет комиссии
        /// </summary>
        public bool AvgFeeAutoCalculating { get; set; }

        /// <summary>
        /// Коэффициент автоматического расчета комиссии
        /// Средние комиссии умножается на данный коэффициент
        /// </summary>
        public decimal AvgFeeAutoCalcFactor { get; set; }

        /// <summary>
        /// Коррекция сумарного резерва валюты
        /// </summary>
        public decimal ReserveCorrection { get; set; }

        /// <summary>
        /// Секция валидации номера аккаунта.
        /// </summary>
        [JsonIgnore]
        public string AccountRegexStorage { get; set; }

        /// <summary>
        /// Список анализируемых строк -масок входящих номеров счета.
        /// </summary>
        [NotMapped, JsonIgnore]
        public List<AccountRegexLine> RegexLines
        {
            // Each read deserializes AccountRegexStorage again, so changes to the returned list
            // are not kept until it is assigned back.
            get
            {
                // A null storage is replaced through the setter with a serialized empty list, so
                // the deserialize call below gets "[]".
                if (AccountRegexStorage == null)
                    RegexLines = new List<AccountRegexLine>();

                var line = JsonSerializer.Deserialize<List<AccountRegexLine>>(AccountRegexStorage);
                if (line.Count > 0)
                {
                    // Only the first line gets a default title and description when they are
                    // blank.
                    if (string.IsNullOrWhiteSpace(line[0].Title))
                        line[0].Title = "Счет получатель";

                    if (string.IsNullOrWhiteSpace(line[0].Desc))
                        line[0].Desc = "Укажите счет на который будут переведены средства";
                }

                return line;
            }
            set
            {
                // Basic Latin and Cyrillic are written unescaped, so Russian text stays readable
                // in storage.
                AccountRegexStorage = JsonSerializer.Serialize(value, new JsonSerializerOptions
                {
                    Encoder = JavaScriptEncoder.Create(UnicodeRanges.BasicLatin, UnicodeRanges.Cyrillic)
                });
            }

        }

        /// <summary>
        /// Optional fraction digits up to RoundDecimal. For example, with RoundDecimal 2, 12.5
        /// gives "12.5" and 12 gives "12". Uses the current culture's decimal separator.
        /// </summary>
        public string FormatSum(decimal sum) {

            string format = "0." + new string('#', RoundDecimal);

            return sum.ToString(format);
        }



        /// <summary>
        /// Field-by-field equality of the stored settings, including the raw regex storage.
        /// Navigation properties are ignored.
        /// </summary>
        public bool EqualData(CurrencyFlat other)
        {
            if (other == null) return false;

            return PaySystemID == other.PaySystemID &&
                Type == other.Type &&
                FiatAnalogID == other.FiatAnalogID &&
                MinBalance == other.MinBalance &&
                TargetBalance == other.TargetBalance &&
                MaxBalance == other.MaxBalance &&
                OverBalance == other.OverBalance &&
                ConcurentBalance == other.ConcurentBalance &&
                AvgDeep == other.AvgDeep &&
                InActive == other.InActive &&
                OutActive == other.OutActive &&
                AvgCommission == other.AvgCommission &&
                AccountAuthSum == other.AccountAuthSum &&
                SortOrder == other.SortOrder &&
                ShiftBuyPrice == other.ShiftBuyPrice &&
                ShiftProfitReceive == other.ShiftProfitReceive &&
                ShiftProfitSend == other.ShiftProfitSend &&
                AvgInpayCommission == other.AvgInpayCommission &&
                ClientBase == other.ClientBase &&
                BalanceDirect == other.BalanceDirect &&
                DirectAutoToggle == other.DirectAutoToggle &&
                BaseCurrencyID == other.BaseCurrencyID &&
                RatingRound == other.RatingRound &&
                DirectAutoToggleType == other.DirectAutoToggleType &&
                LastDirectToggle == other.LastDirectToggle &&
                ReasonDirectToggle == other.ReasonDirectToggle &&
                FeeCurrencyID == other.FeeCurrencyID &&
                MinSumTransfer == other.MinSumTransfer &&
                MinSumTransferOut == other.MinSumTransferOut &&
                MaxExchangeSum == other.MaxExchangeSum &&
                MaxExchangeSumOut == other.MaxExchangeSumOut &&
                MinOneTransferSum == other.MinOneTransferSum &&
                MinOneTransferSumOut == other.MinOneTransferSumOut &&
                MaxOneTransferSum == other.MaxOneTransferSum &&
                MaxOneTransferSumOut == other.MaxOneTransferSumOut &&
                AvgFeeAutoCalculating == other.AvgFeeAutoCalculating &&
                AvgFeeAutoCalcFactor == other.AvgFeeAutoCalcFactor &&
                AccountRegexStorage == other.AccountRegexStorage &&
                ReserveCorrection == other.ReserveCorrection &&


                base.EqualData(other);
        }
        /// <summary>
        /// Copies every stored setting onto other. AccountRegexStorage is copied as a string, so
        /// both objects get separate lists when they read RegexLines.
        /// </summary>
        public CurrencyFlat CloneData(CurrencyFlat other)
        {
            base.CloneData(other);

            other.PaySystemID = PaySystemID;
            other.Type = Type;
            other.FiatAnalogID = FiatAnalogID;
            other.MinBalance = MinBalance;
            other.TargetBalance = TargetBalance;
            other.MaxBalance = MaxBalance;
            other.OverBalance = OverBalance;
            other.ConcurentBalance = ConcurentBalance;
            other.AvgDeep = AvgDeep;
            other.InActive = InActive;
            other.OutActive = OutActive;
            other.AvgCommission = AvgCommission;
            other.AccountAuthSum = AccountAuthSum;
            other.SortOrder = SortOrder;
            other.ShiftBuyPrice = ShiftBuyPrice;
            other.ShiftProfitReceive = ShiftProfitReceive;
            other.ShiftProfitSend = ShiftProfitSend;
            other.AvgInpayCommission = AvgInpayCommission;
            other.ClientBase = ClientBase;
            other.BalanceDirect = BalanceDirect;
            other.DirectAutoToggle = DirectAutoToggle;
            other.BaseCurrencyID = BaseCurrencyID;
            other.RatingRound = RatingRound;
            other.DirectAutoToggleType = DirectAutoToggleType;
            other.LastDirectToggle       = LastDirectToggle     ;
            other.ReasonDirectToggle     = ReasonDirectToggle   ;
            other.FeeCurrencyID          = FeeCurrencyID;
            other.MinSumTransfer         = MinSumTransfer;
            other.MinSumTransferOut      = MinSumTransferOut;
            other.MaxExchangeSum         = MaxExchangeSum;
            other.MaxExchangeSumOut      = MaxExchangeSumOut;
            other.MinOneTransferSum      = MinOneTransferSum;
            other.MinOneTransferSumOut   = MinOneTransferSumOut;
            other.MaxOneTransferSum      = MaxOneTransferSum;
            other.MaxOneTransferSumOut   = MaxOneTransferSumOut;
            other.AvgFeeAutoCalculating  = AvgFeeAutoCalculating;
            other.AvgFeeAutoCalcFactor   = AvgFeeAutoCalcFactor;
            other.ReserveCorrection      = ReserveCorrection;
            other.AccountRegexStorage = AccountRegexStorage;
            return other;
        }
    }
}
