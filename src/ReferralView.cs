using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using templates;

namespace shared
{
    /// <summary>
    /// Представление учётной записи реферала
    /// </summary>
    public class ReferralView: VReferral, ILinkedObject
    {
        /// <summary>
        /// Ссылка на оригинальный объект API
        /// /api/account/referrals/%id%
        /// </summary>
        [JsonIgnore]
        public ObjectLink Link => new(TypeId, StringID);

        /// <summary>
        /// Строка идентификации для лога
        /// </summary>
        public string LogView => Link.LogView;

        /// <summary>
        /// Строка идентификации объекта
        /// </summary>
        public string StringID => ID.ToString();

        /// <summary>
        /// Тип объекта наследуемый от базового класса
        /// </summary>
        public ObjectLinkTypes TypeId => ObjectLinkTypes.Referral;

        /// <summary>
        /// тэги действий
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public List<TagObject> Tags { get; set; }

        public ReferralView()
        {
        }

        /// <summary>
        /// Copies only the identity and the descriptive fields of the referral.
        /// </summary>
        public ReferralView(Referral r)
        {
            ID = r.ID;
            Name = r.Name;
            Type = r.Type;
            OwnerID = r.OwnerID;
            Description = r.Description;
        }

        /// <summary>
        /// Always takes its owner from the argument, not from OwnerID, and stamps creation with the
        /// current time.
        /// </summary>
        public Referral GetReferral(int clientID)
        {
            return new Referral {ID = ID, Created = Time.Now, Description = Description, Name = Name, OwnerID = clientID, Type = Type };
        }
         
    }
}
