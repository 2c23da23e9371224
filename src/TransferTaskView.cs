namespace shared
{
    using System.Collections.Generic;

    /// <summary>
    /// Расширенная запись задачи перевода для внутреннего пользования
    /// </summary>
    public class TransferTaskView : VTransferTask
    {
        /// <summary>
        /// Входы
        /// </summary>
        public List<PaySysAccountView> Inlets { get; set; }

        /// <summary>
        /// Выходы
        /// </summary>
        public List<PaySysAccountView> Outlets { get; set; }
    }
}
