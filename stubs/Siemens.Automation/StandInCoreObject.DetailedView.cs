// Stand-in (part 014): members of the host's core object that the detailed compare view reads.
namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>An instance of a library type is linked to the type version it was made from.</summary>
        public bool IsTypeInstanceCoreObject() { return GetLinkedObject("IsInstanceOf") != null; }

        /// <summary>A service the object offers (its property container).</summary>
        public T AccessService<T>() { return (T)GetService(typeof(T)); }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInPropertyAdapter
    {
        /// <summary>The object whose property this is (none for the host's attribute properties).</summary>
        public object PropertyOwner { get; set; }
        public bool Browsable { get { return true; } }
        public bool Enable { get { return true; } }
        public System.ComponentModel.TypeConverter TypeConverter { get { return null; } }
        public object TypeEditor { get { return null; } }
    }
}
