/*
 * A blacklist entry holding an IP address and optional links to a client, a manager, a payment
 * account, a source account and an exchange. It also keeps a contact text, a description, a count,
 * a stamp and an active flag. The address is stored as raw bytes and exposed as text through
 * IPAddr.
 */
using System.Net;
using System.Text.Json.Serialization;

namespace shared
{
    public class BlackList
        : ReferenceObject<int>
    {
        [NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.BlackList;
        public DateTime Stamp { get; set; }
        [MinLength(4), MaxLength(16)]
        [JsonIgnore]
        public byte[] IPStore { get; set; }
        /// <summary>
        /// Reading gives null when no bytes are stored. Setting parses IPv4 or IPv6 text into 4 or
        /// 16 bytes, and keeps the old value when the text is blank or cannot be parsed.
        /// </summary>
        [NotMapped]
        public string IPAddr
        {
            get => IPStore == null ? null : new IPAddress(IPStore).ToString();
            set
            {
                if (!string.IsNullOrWhiteSpace(value) && IPAddress.TryParse(value, out var ipa))
                    IPStore = ipa.GetAddressBytes();
            }
        }
        public int? ClientID { get; set; }
        public virtual Client Client { get; set; }
        public string Contact { get; set; }
        public int? AccountID { get; set; }
        public virtual PaySysAccount Account { get; set; }
        public string Description { get; set; }
        public int? ManagerID { get; set; }
        public virtual Client Manager { get; set; }

        public int? ExchangeID { get; set; }
        public virtual Exchange Exchange { get; set; }

        public int Count { get; set; }

        public int? SourceAccountID { get; set; }
        public virtual PaySysAccount SourceAccount { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Not stored, and starts as an empty string rather than null.
        /// </summary>
        [NotMapped]
        public string Matches { get; set; } = "";
    }
}
