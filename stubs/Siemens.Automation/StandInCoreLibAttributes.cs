// Stand-in (part 014): the library attributes of a library root (its kind), kept as an attribute set of the object.
using Siemens.Automation.DomainModel;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreLibAttributes
    {
        static StandInCoreLibAttributes()
        {
            ModelRegistry.AttributeSetFactories[typeof(ICoreLibAttributes)] = StandInProxy.Create<IAttributeSetFactory>(new Factory());
        }

        /// <summary>Makes the library attributes known to the object store.</summary>
        public static void Register() { }

        public object LibraryType { get; set; }

        private sealed class Factory
        {
            public IAttributeSet CreateAttributeSet(ICoreObject obj) { return (IAttributeSet)StandInProxy.Create<ICoreLibAttributes>(new StandInCoreLibAttributes(), typeof(IAttributeSet)); }
        }
    }
}
