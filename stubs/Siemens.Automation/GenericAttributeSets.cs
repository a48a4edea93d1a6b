// Stand-in for the host's generic access to attribute sets, as 013's library checks compare objects with it: the attribute sets a
// model type declares (by their infos), and an object's attribute set read in its generic form (its attributes by name, with their
// values), handed out under the generic attribute set interfaces the model assemblies declare.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreContext
    {
        private static readonly Dictionary<string, Type[]> s_AttributeSets = new Dictionary<string, Type[]>();

        /// <summary>Declares the attribute sets of a model type (by their interfaces), as the host's metadata knows them.</summary>
        public static void DeclareAttributeSets(Type modelClass, params Type[] attributeSets)
        {
            lock (s_AttributeSets) s_AttributeSets[modelClass.FullName] = attributeSets;
        }

        internal static Type[] AttributeSetsOf(string typeName)
        {
            Type[] sets;
            lock (s_AttributeSets) return s_AttributeSets.TryGetValue(typeName, out sets) ? sets : new Type[0];
        }
    }

    /// <summary>The infos of a type's attribute sets, also as a list of an interface they are cast to (callers reach them as a dynamic value).</summary>
    public sealed partial class StandInAttributeSetInfos : List<IAttributeSetInfo>
    {
        public StandInAttributeSetInfos(IEnumerable<IAttributeSetInfo> infos) : base(infos) { }
        public Typed<T> Cast<T>() { return new Typed<T>(Enumerable.Cast<T>(this)); }

        public sealed class Typed<T> : List<T>
        {
            public Typed(IEnumerable<T> items) : base(items) { }
            public List<T> ToList() { return this; }
        }
    }

    /// <summary>The info of an attribute set: its interface; the stand-in declares no infos of single attributes.</summary>
    public sealed partial class StandInAttributeSetInfo
    {
        public StandInAttributeSetInfo(Type set) { Set = set; }
        public Type Set { get; private set; }
        public string FullName { get { return Set.FullName; } }
        public object Attributes { get { return new Hashtable(); } }
    }

    public sealed partial class StandInCoreObject
    {
        /// <summary>The interfaces the model assemblies hand generic attribute sets out under.</summary>
        public static readonly List<Type> GenericAttributeSetInterfaces = new List<Type>();

        /// <summary>The object's attribute set of the info in its generic form (none when the object has no such set).</summary>
        public object GetAttributeSet(object attributeSetInfo, object interfaceMode, object accessMode)
        {
            Type set = ((StandInAttributeSetInfo)StandInProxy.TargetOf(attributeSetInfo)).Set;
            IAttributeSet typed = GetAttributeSet(set, true);
            return typed == null ? null : StandInProxy.Create<IAttributeSet>(new StandInGenericAttributeSet(set, typed), GenericAttributeSetInterfaces.ToArray());
        }
    }

    /// <summary>An attribute set in its generic form: the attributes (properties) of its interface that the set holds, with their values.</summary>
    public sealed partial class StandInGenericAttributeSet
    {
        private readonly List<string> m_Names = new List<string>();
        private readonly List<object> m_Values = new List<object>();

        public StandInGenericAttributeSet(Type set, object typed)
        {
            foreach (PropertyInfo property in set.GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                try
                {
                    m_Values.Add(property.GetValue(typed, null));
                    m_Names.Add(property.Name);
                }
                catch (TargetInvocationException e) when (e.InnerException is NotSupportedException)
                {
                    // the set does not hold this attribute
                }
            }
        }

        public ICollection Names { get { return m_Names; } }
        public ICollection Values { get { return m_Values; } }
        public object GetAttribute(string attributeName) { int i = m_Names.IndexOf(attributeName); return i < 0 ? null : m_Values[i]; }
        public Enumerator GetEnumerator() { return new Enumerator(this); }

        /// <summary>The attributes one after another, each by its name and value.</summary>
        public sealed class Enumerator
        {
            private readonly StandInGenericAttributeSet m_Set;
            private int m_Index = -1;
            public Enumerator(StandInGenericAttributeSet set) { m_Set = set; }
            public string Name { get { return m_Set.m_Names[m_Index]; } }
            public object Value { get { return m_Set.m_Values[m_Index]; } }
            public void Reset() { m_Index = -1; }
            public bool MoveNext() { return ++m_Index < m_Set.m_Names.Count; }
        }
    }
}

namespace Siemens.Automation.ObjectFrame
{
    public sealed partial class StandInObjectTypeInfo
    {
        /// <summary>The infos of the attribute sets the type declares.</summary>
        public Private.StandInAttributeSetInfos AttributeSets
        {
            get { return new Private.StandInAttributeSetInfos(Private.StandInCoreContext.AttributeSetsOf(FullName).Select(set => Private.StandInProxy.Create<IAttributeSetInfo>(new Private.StandInAttributeSetInfo(set)))); }
        }
    }
}
