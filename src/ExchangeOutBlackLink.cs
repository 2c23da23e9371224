/*
 * Links an exchange to an outer blacklist note. CloneData copies only the two IDs and leaves both
 * navigation properties unset.
 */
namespace shared
{
    public class ExchangeOutBlackLink
    {
        public int ExchangeID { get; set; }
        public virtual Exchange Exchange { get; set; }
        public int BlackNoteID { get; set; }
        public virtual OuterBlackList BlackNote { get; set; }

        public ExchangeOutBlackLink CloneData()
        {
            return new ExchangeOutBlackLink()
            {
                ExchangeID = ExchangeID,
                BlackNoteID = BlackNoteID
            };
        }
    }
}
