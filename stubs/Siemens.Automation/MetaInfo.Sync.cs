// Stand-in (part 014 sync): the host's model metadata as the compare sync reads it: a type by its id, the attributes of an attribute set by name.
using System;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.ObjectFrame.Meta
{
    /// <summary>One attribute of an attribute set of the model.</summary>
    public partial interface IAttributeInfo
    {
        string Name { get; }
        string AttributeSetName { get; }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInMetaInfo
    {
        public IObjectTypeInfo GetObjectType(TypeId typeId)
        {
            Type modelClass;
            return ModelRegistry.TypeClasses.TryGetValue(typeId.Value, out modelClass) ? StandInProxy.Create<IObjectTypeInfo>(new StandInObjectTypeInfo(modelClass)) : null;
        }

        /// <summary>An attribute set by its full name: its attributes by name.</summary>
        public object GetAttributeSet(string fullName)
        {
            return new AttributeSetInfo(fullName);
        }

        public sealed class AttributeSetInfo
        {
            public AttributeSetInfo(string fullName) { FullName = fullName; }
            public string FullName { get; private set; }
            public AttributeInfos Attributes { get { return new AttributeInfos(FullName); } }
        }

        public sealed class AttributeInfos
        {
            private readonly string m_SetName;
            public AttributeInfos(string setName) { m_SetName = setName; }
            public IAttributeInfo this[string name] { get { return StandInProxy.Create<IAttributeInfo>(new AttributeInfo { Name = name, AttributeSetName = m_SetName }); } }
        }

        private sealed class AttributeInfo
        {
            public string Name { get; set; }
            public string AttributeSetName { get; set; }
        }
    }
}
