using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using templates;
using System.ComponentModel.DataAnnotations.Schema;

namespace shared
{
    /// <summary>
    /// Строка истории баланса
    /// </summary>
    public class BalanceClientView:ILinkedObject
    {
        /// <summary>
        /// Link, LogView, StringID and TypeId are all derived from OperationId and OperationType.
        /// </summary>
        public ObjectLink Link => Operation;

        /// <summary>
        /// Строка идентификации для лога
        /// </summary>
        public string LogView => Operation.LogView;

        /// <summary>
        /// Строка идентификации объекта
        /// </summary>
        public string StringID => OperationId.ToString();

        /// <summary>
        /// Тип объекта
        /// </summary>
        public ObjectLinkTypes TypeId => OperationType;

        /// <summary>
        /// Идентификатор записи 
        /// </summary>
        public virtual int ID { get; set; }

        /// <summary>
        /// Валюта для сравнения в истории баланса
        /// </summary>
        public CurrencyIds? CurrencyID { get; set; }

        /// <summary>
        /// Штамп времени
        /// </summary>
        public DateTime Stamp { get; set; }

        /// <summary>
        /// Значение до изменения
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// Идентификатор операции
        /// </summary>
        public int OperationId { get; set; }

        /// <summary>
        /// Тип класса операции
        /// </summary>
        public ObjectLinkTypes OperationType { get; set; }

        /// <summary>
        /// Обменник
        /// </summary>
        public int? ExchangeID { get; set; }

        /// <summary>
        /// Тип классификационной структуры начислени/вывода
        /// </summary>
        public AccrualTypes? AccrualType { get; set; }

        /// <summary>
        /// Идентификатор реферала
        /// </summary>
        public int? ReferralID { get; set; }

        /// <summary>
        /// Название реферала
        /// </summary>
        public string ReferralName { get; set; }

        /// <summary>
        /// Идентификатор клиента
        /// </summary>
        public int ClientID { get; set; }

        public string SetName { get; set; }

        /// <summary>
        /// Запись учётной записи
        /// </summary>
        public string AccountRecord { get; set; }

        /// <summary>
        /// Сумма вывода
        /// </summary>
        public decimal? WithdrawSum { get; set; }

        /// <summary>
        /// Дополнительная информация задачи на вывод
        /// </summary>
        public string TaskExtras { get; set; }

        /// <summary>
        /// Тип задачи перевода
        /// </summary>
        public TransferTaskTypes? TaskType { get; set; }

        /// <summary>
        /// Сумма отдачи
        /// </summary>
        public decimal? DividendSum { get; set; }

        /// <summary>
        /// Отображаемое имя валюты
        /// </summary>
        public string CurLongName { get; set; }

        /// <summary>
        /// Редуцированное имя валюты
        /// </summary>
        public string CurSmallName { get; set; }

        /// <summary>
        /// Знаков после запятой для обычного отображения при уведомлениях
        /// </summary>
        public byte CurRoundDecimal { get; set; }

        /// <summary>
        /// Знаков после запятой для отображения суммы выплат
        /// </summary>
        public byte CurPayRoundDecimal { get; set; }

        /// <summary>
        /// Сумма перевода в исходной валюте
        /// </summary>
        public decimal? TransferSourceAmount { get; set; }

        /// <summary>
        /// Идентификатор перевода
        /// </summary>
        public string TransferID { get; set; }

        /// <summary>
        /// Описание записи
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public string Description
        {
            // Text shown in the balance history; it depends on the operation type and, for tasks
            // and accruals, on their subtype.
            get 
            {
                switch (OperationType)
                {
                    case ObjectLinkTypes.Transfer:
                        return "Платеж";

                    case ObjectLinkTypes.TransferTask:
                        // Internal debits and profit accruals show their task extras instead of
                        // the generic withdrawal text.
                        if (TaskType == TransferTaskTypes.InternalDebit || TaskType == TransferTaskTypes.ProfitAccrual)
                            return TaskExtras;
                        return "Операция вывода";

                    case ObjectLinkTypes.AccrualDividend:
                        if (AccrualType != null)
                            switch (AccrualType.Value)
                            {
                                case AccrualTypes.Dividends:
                                case AccrualTypes.Salary:
                                    return "Выплата: " + SetName;
                                case AccrualTypes.Referrals:
                                    return $"Вознаграждение: #{ReferralID} {ReferralName}";
                            }
                        // Reached for a null accrual type or one without its own case; it shows
                        // the set name alone.
                        return SetName;

                    default:
                        return "Выплата";
                }
            }
        }

        /// <summary>
        /// Валюта
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public Currency Currency => CurrencyID == null ? null : 
            new Currency 
            { 
                ID = CurrencyID.Value, 
                LongName = CurLongName, 
                SmallName = CurSmallName, 
                RoundDecimal = CurRoundDecimal,
                PayRoundDecimal = CurPayRoundDecimal
            };

        /// <summary>
        /// Ссылка на объект операции создавшей эту запись
        /// </summary>
        [NotMapped]
        public ObjectLink Operation
        {
            set
            {
                // Throws on a non-numeric LinkId, since only integer operation IDs can be stored
                // here.
                OperationId = int.Parse(value.LinkId);
                OperationType = value.Type; 
            }
            get => new ObjectLink(OperationType, OperationId.ToString());
        }

        /// <summary>
        /// тэги действий
        /// </summary>
        [NotMapped]
        public List<TagObject> Tags { get; set; }

        /// <summary>
        /// Builds the client-facing history line with the time in UTC and the exchange ID in client
        /// form.
        /// </summary>
        public BalanceHistoryLine GetHistoryLine()
        {
            // CurrencyView(Currency) dereferences its argument, so a null CurrencyID makes this
            // throw.
            var line = new BalanceHistoryLine
            {
                Stamp = Stamp.ToUniversalTime(),
                Value = Value,
                Delta = Delta,
                Description = Description,
                ClientID = ClientID,
                Currency = new CurrencyView(Currency),
                ExchangeID = Exchange.BaseToClientID(ExchangeID),
            };

            // Payment lines carry the transfer ID after their text, for example "Платеж 12345".
            if (OperationType == ObjectLinkTypes.Transfer)
            {
                line.Description += " " + TransferID;
            }

            return line;
        }

        [NotMapped]
        [JsonIgnore]
        public decimal Delta
        {
            // Change applied by this line: a positive incoming transfer sum is added and any
            // withdrawal sum is subtracted.
            get
            {
                // The first rule that matches wins; for example a transfer of 0 with WithdrawSum 5
                // gives -5.
                if (TransferSourceAmount > 0) return TransferSourceAmount.Value;
                if (WithdrawSum != null) return -WithdrawSum.Value;
                if (DividendSum > 0) return DividendSum.Value;
                // Zero when no amount applies, including a zero or negative transfer or dividend
                // sum.
                return decimal.Zero;
            }
        }

    }
}
