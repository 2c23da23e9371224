/*
 * Stores a user agent string under a caller-supplied key of up to 8 bytes, together with a
 * delimiter byte.
 */
namespace shared
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class UserAgent
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [MaxLength(8)]
        public byte[] ID { get; set; }
        public byte Delimiter { get; set; }
        public string AgentString { get; set; }
    }
}
