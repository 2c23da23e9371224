/*
 * Assigns a client to a work shift and shift group for a time range. It keeps the operator PIN as
 * bytes, encrypted through a static crypto provider when one is set and plain UTF-8 otherwise.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using System.Text.Json.Serialization;
using templates;

namespace shared
{
    public class WorkShiftShedule
    {
        /// <summary>
        /// The provider is shared by every instance and is read on each get and set. Bytes written
        /// while it was unset are plain UTF-8, and bytes written while it was set are ciphertext,
        /// so it must be the same when a PIN is read as when it was written.
        /// </summary>
        public static ICrypto Crypto;

        [ForeignKey(nameof(WorkShift))]
        public int WorkShiftID { get; set; }
        public virtual WorkShift WorkShift { get; set; }

        [ForeignKey(nameof(Client))]
        public int ClientID { get; set; }
        public virtual Client Client { get; set; }

        public DateTime Begin { get; set; }
        public DateTime End { get; set; }

        [ForeignKey(nameof(WorkShiftGroup))]
        public int WorkShiftGroupID { get; set; }
        [JsonIgnore]
        public virtual WorkShiftGroup WorkShiftGroup { get; set; }

        /// <summary>
        /// Holds the stored PIN bytes. Pin reads and writes them.
        /// </summary>
        [JsonIgnore]
        public byte[] StorePin { get; set; }

        /// <summary>
        /// Пин код доступа оператора
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public string Pin
        {
            set
            {
                // Null clears the stored bytes instead of encoding anything.
                if (value == null)
                    StorePin = null;
                else
                    StorePin = Crypto != null ? 
                        Crypto.Encrypt(value) : 
                        Encoding.UTF8.GetBytes(value);
            }
            get
            {
                // Null stored bytes read back as a null PIN.
                if (StorePin == null)
                    return null;
                return Crypto != null ? 
                    Crypto.Decrypt(StorePin) : 
                    Encoding.UTF8.GetString(StorePin);
            }
        }
    }
}
