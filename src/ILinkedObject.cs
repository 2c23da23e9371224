using System.Collections.Generic;

namespace shared
{
    /// <summary>
    /// Describes an object reachable by ObjectLink, with log text, string id, link type and tags.
    /// </summary>
    public interface ILinkedObject
    {
        ObjectLink Link { get; }
        string LogView { get; }
        string StringID { get; }
        ObjectLinkTypes TypeId { get; }
        List<TagObject> Tags { get; }
    }
}
