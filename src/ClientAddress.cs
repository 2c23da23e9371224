using System.Net;
using System.Text.Json.Serialization;

namespace shared
{
    public class ClientAddress
    {
        protected static IPAddress nulladdress = IPAddress.Parse("0.0.0.0");
        protected string ipaddr;
        [NotMapped]
        [JsonIgnore]
        public IPAddress IPAddress
        {
            get => Bytes == null ? nulladdress : new IPAddress(Bytes);
            set => Bytes = value.GetAddressBytes();
        }

        [MinLength(4), MaxLength(16)]
        [JsonIgnore]
        public byte[] Bytes { get; set; }
        [NotMapped]
        public string IPAddr
        {
            // The text is computed once and kept, so later changes to Bytes or IPAddress do not
            // refresh it. Setting a blank value makes the next read compute it again.
            get
            {
                if (string.IsNullOrWhiteSpace(ipaddr))
                    ipaddr = IPAddress.ToString();
                return ipaddr;
            }
            set => ipaddr = value;
        }

        [MaxLength(8)]
        public byte[] UserAgentID { get; set; }
        public byte? UserAgentDelimiter { get; set; }

        public ClientAddress(IPAddress address, byte[] UserAgentID, byte? UserAgentDelimiter)
        {
            IPAddress = address;
            this.UserAgentID = UserAgentID;
            this.UserAgentDelimiter = UserAgentDelimiter;
        }


        public ClientAddress()
        {

        }

        /// <summary>
        /// Copies only the stored byte fields and shares the same arrays. The cached text is not
        /// carried over and is rebuilt from Bytes on first read.
        /// </summary>
        public ClientAddress CloneData() => new()
        {
            Bytes = Bytes,
            UserAgentDelimiter = UserAgentDelimiter,
            UserAgentID = UserAgentID
        };
    }
}
