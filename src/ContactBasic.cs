/*
 * Wraps a contact's text and mirrors it to an owner. Setting Content or calling Serialize writes
 * the text and its presentation into the owner, and Deserialize reloads the text from the owner's
 * storage. Serialize does nothing when there is no owner.
 */
namespace shared
{
    public class ContactBasic
    {
        public IContactBasicOwner Owner;
        protected string content;

        /// <summary>
        /// Serialize stores whatever this returns, so an override changes the saved presentation.
        /// </summary>
        public virtual string Presentation => content;
        public string Content
        {
            get => content;
            set
            {
                content = value;
                Serialize();
            }
        }

        public virtual bool Check() => true;

        public virtual void Serialize()
        {
            if (Owner == null) return;

            Owner.ContentStorage = content;
            Owner.Presentation = Presentation;
        }

        public virtual void Deserialize() => content = Owner?.ContentStorage;

        public ContactBasic()
        {

        }

        public ContactBasic(Contact contact)
        {
            Owner = contact;
            Deserialize();
        }
    }
}
