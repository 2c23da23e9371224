/*
 * Defines transfer tasks and their history. ToText turns a task state into Russian display text.
 * TransferTask adds a type, a state, an optional exchange and balance adjustment, and its related
 * transfers, inlets, outlets and state lines to the TransferBase fields. A TransferTaskStateLine
 * copies the task's stamp and state when it is built, so it should be created after State and
 * Stamp are set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using templates;

namespace shared
{
    public static class TransferTaskStatesExtender
    {
        /// <summary>
        /// Maps each known state to a fixed label through a switch.
        /// </summary>
        public static string ToText(this TransferTaskStates state)
        {
            switch (state)
            {
                case TransferTaskStates.Unknown:
                    return "Ошибка";
                case TransferTaskStates.OutCreated:
                    return "Создана отправка";
                case TransferTaskStates.OutWaitStart:
                    return "Ожидание старта выплаты";
                case TransferTaskStates.OutChangeSource:
                    return "Смена отправителя";
                case TransferTaskStates.OutPayStarting:
                    return "Старт";
                case TransferTaskStates.OutPayNeedManualStart:
                    return "Ручная отправка";
                case TransferTaskStates.OutErrorTemporary:
                    return "Сбой попытки выплаты";
                case TransferTaskStates.OutPayStarted:
                    return "Идет отправка";
                case TransferTaskStates.OutPayManualStarted:
                    return "Идет ручная отправка";
                case TransferTaskStates.OutPayHalfSended:
                    return "Отправлена часть суммы";
                case TransferTaskStates.OutErrorUnknownState:
                    return "Ошибка определения состояния";
                case TransferTaskStates.OutErrorConstant:
                    return "Ошибка отправки";
                case TransferTaskStates.OutFinishedSuccess:
                    return "Отправка выполнена";
                case TransferTaskStates.OutCancel:
                    return "Отправка отменена";
                case TransferTaskStates.InCreated:
                    return "Создано получение";
                case TransferTaskStates.InWaitSpecifyPayer:
                    return "Указание плательщика";
                case TransferTaskStates.InPayWait:
                    return "Ожидание платежа";
                case TransferTaskStates.InHalfRegistered:
                    return "Есть инфа о получении части";
                case TransferTaskStates.InRegistered:
                    return "Есть инфа о получении";
                case TransferTaskStates.InOverRegistered:
                    return "Есть инфа о переплате";
                case TransferTaskStates.InHalfConfirmed:
                    return "Подтверждена частичная оплата";
                case TransferTaskStates.InConfirmed:
                    return "Подтверждена оплата";
                case TransferTaskStates.InOverConfirmed:
                    return "Подтверждена переплата";
                case TransferTaskStates.InFinishedSuccess:
                    return "Оплата выполнена";
                case TransferTaskStates.InCancel:
                    return "Оплата отменена";
                // Any value without a case falls back to its enum name, or to its number if the
                // value has no name.
                default:
                    return state.ToString();
            }
        }
    }

    public class TransferTask: TransferBase
    {
        /// <summary>
        /// The type is a constant of the class, so it is computed and not stored in a column.
        /// </summary>
        [NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.TransferTask;

        public TransferTaskTypes Type { get; set; }

        public TransferTaskStates State { get; set; }

        [JsonIgnore]
        public virtual Exchange Exchange { get; set; }
        public int? ExchangeID { get; set; }

        [JsonIgnore]
        public virtual BalanceAdjustment BalanceAdjustment { get; set; } // Корректировка баланса
        public int? BalanceAdjustmentID { get; set; }

        /// <summary>
        /// Lists the cancelled-receipt, finished-send and cancelled-send states for lookups by
        /// other code. The field is readonly, so the array reference cannot be replaced.
        /// </summary>
        public static readonly TransferTaskStates[] BlockSumDenyStates = new[] 
            {TransferTaskStates.InCancel, TransferTaskStates.OutFinishedSuccess, TransferTaskStates.OutCancel };

        /// <summary>
        /// Groups the sending types and reverse pay as outgoing task types.
        /// </summary>
        public static TransferTaskTypes[] OutTypes = new[]{TransferTaskTypes.SendingAuto, TransferTaskTypes.SendingManual, 
            TransferTaskTypes.SendingManualCheck, TransferTaskTypes.ReversePay};

        /// <summary>
        /// Groups the automatic and manual receiving types as incoming task types.
        /// </summary>
        public static TransferTaskTypes[] InTypes = new[]
            {TransferTaskTypes.ReceivingAuto, TransferTaskTypes.ReceivingManual };

        public virtual System.Collections.Generic.ICollection<Transfer> Transfers { get; set; }
        
        /// <summary>
        /// Inlets and outlets use the task-specific leg classes, whose Transfer points back to a
        /// TransferTask and not to a Transfer.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<TransferTaskInlet> Inlets { get; set; }
        
        public virtual System.Collections.Generic.ICollection<TransferTaskOutlet> Outlets { get; set; }

        public virtual System.Collections.Generic.ICollection<TransferTaskStateLine> StateLines { get; set; }

        /// <summary>
        /// Free text. For internal debit and profit accrual tasks, the balance history shows it as
        /// the description.
        /// </summary>
        public string Extras { get; set; } // Дополнительная информация

        /// <summary>
        /// Built as client-side exchange number, a dash, then the task ID. For example, task 42
        /// whose exchange converts to client ID 7 gives "7-42". How a null ExchangeID is shown
        /// depends on BaseToClientID.
        /// </summary>
        [NotMapped]
        public string PublicID => $"{Exchange.BaseToClientID(ExchangeID)}-{ID}";
    }

    public class TransferTaskInlet : TransferBaseInOut
    {
        [JsonIgnore] public virtual TransferTask Transfer { get; set; }
    }

    public class TransferTaskOutlet : TransferBaseInOut
    {
        [JsonIgnore] public virtual TransferTask Transfer { get; set; }
    }

    /// <summary>
    /// Snapshot of a task's state; a task has one line per state change.
    /// </summary>
    public class TransferTaskStateLine
    {
        public int ID { get; set; }

        /// <summary>
        /// Names the TransferTask navigation as the owner of this key, paired with the StateLines
        /// collection by InverseProperty below.
        /// </summary>
        [ForeignKey("TransferTask")]
        public int TransferTaskID { get; set; }

        /// <summary>
        /// Required makes the link to a task mandatory for the data model.
        /// </summary>
        [Required]
        [InverseProperty("StateLines")]
        [JsonIgnore]
        public virtual TransferTask TransferTask { get; set; }


        public DateTime Stamp { get; set; }
        public TransferTaskStates State { get; set; }


        /// <summary>
        /// Описание состояния
        /// </summary>
        public string Description { get; set; }

        public TransferTaskStateLine()
        {

        }

        /// <summary>
        /// Only the navigation is set here, so TransferTaskID stays 0 until the relationship is
        /// resolved when saved. The stamp is the task's own Stamp, not the current time.
        /// </summary>
        public TransferTaskStateLine(TransferTask task, string description = null)
        {
            TransferTask = task;
            Stamp = task.Stamp;
            State = task.State;
            Description = description;
        }
    }
}
