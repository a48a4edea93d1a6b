// Stand-in (part 014): attribute sets whose values a model's business logic keeps, made known to the object store by set type.
using System;

namespace Siemens.Automation.ObjectFrame.Private
{
    public static partial class StandInAttributeSets
    {
        /// <summary>The object store makes the attribute set of the type for an object by the function (null: the object has none).</summary>
        public static void Register(Type setType, Func<ICoreObject, IAttributeSet> create)
        {
            ModelRegistry.AttributeSetFactories[setType] = StandInProxy.Create<IAttributeSetFactory>(new Factory(create));
        }

        private sealed class Factory
        {
            private readonly Func<ICoreObject, IAttributeSet> m_Create;
            public Factory(Func<ICoreObject, IAttributeSet> create) { m_Create = create; }
            public IAttributeSet CreateAttributeSet(ICoreObject obj) { return m_Create(obj); }
        }
    }
}
