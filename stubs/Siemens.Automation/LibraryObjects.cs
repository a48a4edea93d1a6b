// Stand-in for the host's library objects as 013's consistency checks read them: the library state of a library object (a version
// of a library type: in work, final or released), kept as an attribute set of the object; a collection of linked objects that its
// caller may take objects out of.
using Siemens.Automation.ObjectFrame.Extensions;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreLibObjectAttributes
    {
        static StandInCoreLibObjectAttributes()
        {
            StandInAttributeSets.Register(typeof(ICoreLibObjectAttributes), obj => (IAttributeSet)StandInProxy.Create<ICoreLibObjectAttributes>(new StandInCoreLibObjectAttributes(), typeof(IAttributeSet)));
        }

        /// <summary>Makes the library attributes of library objects known to the object store.</summary>
        public static void Register() { }

        public object State { get; set; }
        public object OriginalLibrary { get; set; }
    }

    public sealed partial class StandInCoreObjectCollection
    {
        public void Remove(ICoreObject item) { m_Items.Remove(item); }
    }
}
