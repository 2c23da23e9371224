namespace shared
{
    using System.Collections.Generic;

    /// <summary>
    /// Данные протокола авторизации аккаунта
    /// </summary>
    public class AccountPhotosView
    {
        /// <summary>
        /// Данные по авторизации аккаунтов
        /// </summary>
        public List<AccountPhotoView> Accounts { get; set; }

        /// <summary>
        /// Точка обмена
        /// </summary>
        public int Exchange { get; set; }

        /// <summary>
        /// Строка ошибки
        /// </summary>
        public string Error { get; set; }
    }

    /// <summary>
    /// Данные авторизации аккаунтов
    /// </summary>
    public class AccountPhotoView : AccountAuthAttempt
    {
        /// <summary>
        /// Список скриншотов
        /// </summary>
        public List<string> Images { get; set; }

        public string PIN { get; set; }

        /// <summary>
        /// Данные по проверке карточки
        /// </summary>
        public CardCheckInfo CardCheck { get; set; }

        public AccountPhotoView()
        {
            
        }

        /// <summary>
        /// Copies every readable and writable property from the attempt, using the attempt's
        /// runtime type.
        /// </summary>
        public AccountPhotoView(AccountAuthAttempt attempt)
        {
            // Properties of a subclass of the attempt that this class lacks would make SetValue
            // throw, so pass only plain attempts.
            foreach (var prop in attempt.GetType().GetProperties())
            {
                if (prop.CanRead && prop.CanWrite)
                    prop.SetValue(this, prop.GetValue(attempt, null), null);
            }
        }
    }
}
