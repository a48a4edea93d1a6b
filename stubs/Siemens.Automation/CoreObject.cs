// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): links of a core object by relation id.
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.ObjectFrame
{
    public partial interface ICoreObject
    {
        ICoreObjectCollection GetLinkedObjects(RelationId relation, GetLinkedObjectsFlags flags);
        ICoreObject GetLinkedObject(RelationId relation, GetLinkedObjectsFlags flags);
    }
}

namespace Siemens.Automation.ObjectFrame
{
    public partial interface ICoreObjectCollection
    {
        /// <summary>Whether an object with the given id is in the collection.</summary>
        bool Contains(ObjectId id);

        /// <summary>The root object of the given root name ("Project", "Library").</summary>
        ICoreObject GetObject(string rootName, bool throwIfMissing);

        /// <summary>The root object of the given root name, null when there is none.</summary>
        ICoreObject this[string rootName] { get; }
    }
}
