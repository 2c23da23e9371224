using System.Text.Json.Serialization;

namespace shared
{
    /// <summary>
    /// Расширенная запись платежйного аккаунта для внутреннего пользования
    /// </summary>
    public class PaySysAccountView : VPaySysAccount
    {
        /// <summary>
        /// Запись
        /// </summary>
        [JsonIgnore]
        public PaySysAccount Account { get; set; }
    }
} 
