/*
 * A client's contact whose text lives in the ContentStorage and Presentation columns. Content
 * gives a ContactBasic view that reads from these columns and writes back to them. DiscoverType
 * classifies a string as Email, Phone or Default.
 */
namespace shared
{
    public class Contact
        : ReferenceObject<int>
        , IContactBasicOwner
    {
        private ContactBasic content;
        [NotMapped]
        public override ObjectLinkTypes TypeId => ObjectLinkTypes.Contact;
        public int OwnerID { get; set; }
        public virtual Client Owner { get; set; }

        public ContactType Type { get; set; }
        public string Presentation { get; set; }
        public string ContentStorage { get; set; }

        [NotMapped]
        public ContactBasic Content
        {
            // The view is built lazily from ContentStorage on first read. The switch maps every
            // Type to ContactBasic.
            get
            {
                if (content == null)
                    content = Type switch
                    {
                        _ => new ContactBasic(this),
                    };
                return content;
            }
            // The assigned view must not be null. It is adopted as this contact's content and at
            // once writes its text and presentation into the stored columns.
            set
            {
                content = value;
                content.Owner = this;
                content.Serialize();
            }
        }

        /// <summary>
        /// Email is tested before Phone, so a string that matches both patterns is classed as
        /// Email.
        /// </summary>
        public static ContactType DiscoverType(string contact)
        {
            if (Regulars.Email.IsMatch(contact))
                return ContactType.Email;
            if (Regulars.Phone.IsMatch(contact))
                return ContactType.Phone;
            return ContactType.Default;
        }
    }
}
