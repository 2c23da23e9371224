/*
 * Stores the result of a card check under a string key: found flag, code, bank, country, number
 * length, card type and stamp. GetType classifies a card number by its first four digits.
 */
using templates;

namespace shared
{
    public class CardCheckInfo
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public string ID { get; set; }
        public bool Founded { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
        public string BankName { get; set; }
        public string CountryISO { get; set; }
        public int NumberLength { get; set; }
        public DateTime Stamp { get; set; }
        public CardTypes Type { get; set; }


        static readonly short[] maestroBins = { 5018, 5020, 5038, 5893, 6304, 6390, 6759, 6761, 6762, 6763 };

        /// <summary>
        /// The first four characters must be digits, since short.Parse throws otherwise. Ranges are
        /// tested in order: 2200-2204 MIR, 4000-4999 Visa, 2221-2720 or 5100-5500 MasterCard, then
        /// the listed Maestro prefixes. For example 4111 gives Visa, while 5018 is below the
        /// MasterCard range and found in the Maestro list.
        /// </summary>
        public static CardTypes GetType(string key)
        {
            if (key?.Length < 4) return CardTypes.None;

            var bin = short.Parse(key.Left(4));

            if (bin >= 2200 && bin <= 2204)
                return CardTypes.MIR;
            if (bin >= 4000 && bin < 5000)
                return CardTypes.Visa;
            if ((bin >= 2221 && bin <= 2720) || (bin >= 5100 && bin < 5501))
                return CardTypes.MasterCard;
            if (maestroBins.Contains(bin))
                return CardTypes.Maestro;

            return CardTypes.None;
        }
    }
}
