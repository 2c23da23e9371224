/*
 * Base classes for stored objects that can be linked and logged. ReferenceObject provides an ID of
 * type T, a Deleted flag, a type code supplied by the subclass and an ObjectLink to itself, and
 * ReferenceNamedObject adds a Name. Their CloneData and EqualData cover these common fields, and
 * subclasses call them from their own versions.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;
//***************************
public abstract class ReferenceObject<T> : ILinkedObject
{

    public virtual T ID { get; set; }

    public virtual bool Deleted { get; set; }

    [NotMapped]
    [JsonIgnore]
    public ObjectLink Link
    {
        get
        {
            // A new link is built on each read, carrying this object along with its TypeId and
            // StringID.
            return new ObjectLink(this);
        }
    }

    [NotMapped]
    public abstract ObjectLinkTypes TypeId { get; }

    [NotMapped]
    public virtual string LogView
    {
        get
        {
            var type = this.GetType();
            // For example, TypeId value 3, class Foo and ID 12 give "[3:Foo:12]".
            return "[" + ((int)this.TypeId).ToString() + ":" + type.Name + ":" + this.ID.ToString() + "]";
        }
    }

    [NotMapped]
    [JsonIgnore]
    public virtual string StringID
    {
        get { return ID.ToString(); }
    }

    [NotMapped]
    public List<TagObject> Tags { get; set; }

    public void CloneData(ReferenceObject<T> other)
    {
        other.ID = ID;
        other.Deleted = Deleted;
    }

    public bool EqualData(ReferenceObject<T> other)
    {
        // Only Deleted is compared here; ID is left out.
        return Deleted == other.Deleted;
    }

}
//***************************
public abstract class ReferenceNamedObject<T> : ReferenceObject<T>
{
    public virtual string Name { get; set; }

    [NotMapped]
    public override string LogView
    {
        get
        {
            var type = this.GetType();
            // Uses the same form with the name appended, for example "[3:Foo:12:Main]".
            return "[" + ((int)this.TypeId).ToString() + ":" + type.Name + ":" + this.ID.ToString() + ":" + this.Name + "]";
        }
    }

    public void CloneData(ReferenceNamedObject<T> other)
    {
        base.CloneData(other);
        other.Name = Name;
    }

    public bool EqualData(ReferenceNamedObject<T> other)
    {
        return base.EqualData(other) && Name == other.Name;
    }

}
//***************************
