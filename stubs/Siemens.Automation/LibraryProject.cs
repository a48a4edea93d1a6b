// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): a project's stored objects read from its folder (project.xml), each library type in a context of its own, attribute sets kept as plain values, and the copy of an object into a folder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Xml;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreContext
    {
        /// <summary>The contexts of the library types the store holds (each type's content lives in a context whose environment root is the type).</summary>
        internal readonly List<StandInCoreContext> TypeContexts = new List<StandInCoreContext>();

        /// <summary>The object the context's environment hangs from (a library type for a type's context; the first root object of a project read from its folder).</summary>
        public ICoreObject EnvironmentRootObject { get; set; }

        public Guid Id { get; } = Guid.NewGuid();

        /// <summary>
        /// Reads the objects a project folder stores (project.xml, when there is one), with the model classes of the given
        /// assemblies: &lt;Object Type="model class" Name=".." [Relation="model class.relation field" [Inverse="model class.relation field"]] [OwnContext="true"]&gt;
        /// (relations separated by blanks) with &lt;Value Set="attribute set interface" Property=".." [Type="value type"]&gt;value (an XML document for XML blobs)&lt;/Value&gt;, &lt;Expando Name=".."&gt;text&lt;/Expando&gt; and nested objects
        /// (children, linked from their parent by the relation and to it by the inverse relation, when given); the root's EnvironmentType names the kind of environment the objects live in.
        /// </summary>
        public void LoadProjectFile(string folder, params Assembly[] models)
        {
            // the store the project was opened with holds the objects read
            if (Persistence == null && m_WorkingContext != null) Persistence = m_WorkingContext.GetCommonService<ICorePersistence>();
            string file = System.IO.Path.Combine(folder, "project.xml");
            if (!System.IO.File.Exists(file)) return;
            var document = new XmlDocument();
            document.Load(file);
            if (document.DocumentElement.HasAttribute("EnvironmentType")) EnvironmentType = document.DocumentElement.GetAttribute("EnvironmentType");
            foreach (XmlElement element in document.DocumentElement.SelectNodes("Object")) Load(element, null, models);
            if (EnvironmentRootObject == null) EnvironmentRootObject = RootObjects.Cast<ICoreObject>().FirstOrDefault();
        }

        private void Load(XmlElement element, ICoreObject parent, Assembly[] models)
        {
            Type modelClass = TypeOf(element.GetAttribute("Type"), models);
            var typeId = (Meta.TypeId)modelClass.GetField("TypeId").GetValue(null);
            if (!ModelRegistry.TypeClasses.ContainsKey(typeId.Value)) DeclareType(typeId, modelClass);
            StandInCoreContext context = this;
            if (element.GetAttribute("OwnContext") == "true")
            {
                context = new StandInCoreContext { m_WorkingContext = m_WorkingContext };
                context.Proxy = StandInProxy.Create<ICoreContext>(context);
                TypeContexts.Add(context);
            }
            ICoreObject obj = context.CreateObject(typeId, parent);
            if (context != this) context.EnvironmentRootObject = obj;
            obj.SetName(element.GetAttribute("Name"));
            Func<ICoreObject, object> logic;
            if (StandInCoreObject.BusinessLogicFactories.TryGetValue(modelClass.FullName, out logic)) ((StandInCoreObject)StandInProxy.TargetOf(obj)).SetBusinessLogic(1, logic(obj));
            if (parent != null && element.HasAttribute("Relation")) foreach (string relation in element.GetAttribute("Relation").Split(' ')) parent.AddLink(RelationOf(relation, models), obj);
            if (parent != null && element.HasAttribute("Inverse")) obj.AddLink(RelationOf(element.GetAttribute("Inverse"), models), parent);
            foreach (XmlElement value in element.SelectNodes("Value"))
            {
                Type setType = TypeOf(value.GetAttribute("Set"), models);
                StandInAttributeValues.Attach(obj, setType);
                PropertyInfo property = setType.GetProperty(value.GetAttribute("Property"));
                Type valueType = value.HasAttribute("Type") ? TypeOf(value.GetAttribute("Type"), models) : property.PropertyType;
                MethodInfo fromXml = valueType.GetMethod("SaveFromXmlDocument");
                object v = fromXml != null ? FromXml(valueType, fromXml, value) : valueType.IsEnum ? Enum.Parse(valueType, value.InnerText) : valueType == typeof(Guid) ? (object)Guid.Parse(value.InnerText) : Convert.ChangeType(value.InnerText, valueType);
                property.SetValue(obj.GetAttributeSet(setType), v, null);
            }
            foreach (XmlElement expando in element.SelectNodes("Expando")) obj.SetExpandoAttribute(expando.GetAttribute("Name"), expando.InnerText);
            foreach (XmlElement child in element.SelectNodes("Object")) context.Load(child, obj, models);
        }

        /// <summary>A value of a type kept as an XML document (an XML blob): the document the value element holds.</summary>
        private static object FromXml(Type valueType, MethodInfo save, XmlElement value)
        {
            var document = new XmlDocument();
            document.LoadXml(value.InnerXml);
            object v = Activator.CreateInstance(valueType);
            save.Invoke(v, new object[] { document });
            return v;
        }

        /// <summary>A type by its full name, taken from the model assemblies first.</summary>
        private static Type TypeOf(string name, Assembly[] models)
        {
            return models.Concat(AppDomain.CurrentDomain.GetAssemblies()).Select(a => a.GetType(name)).First(t => t != null);
        }

        private static object RelationOf(string name, Assembly[] models)
        {
            int dot = name.LastIndexOf('.');
            return TypeOf(name.Substring(0, dot), models).GetField(name.Substring(dot + 1)).GetValue(null);
        }
    }

    public sealed partial class StandInCoreContext
    {
        private readonly Dictionary<ICoreObject, ICoreObject> m_LibraryTypeCopies = new Dictionary<ICoreObject, ICoreObject>();

        /// <summary>The project's own copy of a library type (with its content and their links, derived from the library's type), made on first use:
        /// in the project's library when the store has one, else in a context of its own.</summary>
        public ICoreObject GetLibraryTypeCopy(ICoreObject libraryType)
        {
            ICoreObject copy;
            if (m_LibraryTypeCopies.TryGetValue(libraryType, out copy)) return copy;
            StandInCoreObject library = Objects.FirstOrDefault(o => !o.IsDeleted && o.RootName == "Library");
            var context = library != null ? this : new StandInCoreContext { m_WorkingContext = m_WorkingContext };
            if (library == null)
            {
                context.Proxy = StandInProxy.Create<ICoreContext>(context);
                TypeContexts.Add(context);
            }
            var copies = new Dictionary<StandInCoreObject, StandInCoreObject>();
            copy = ((StandInCoreObject)StandInProxy.TargetOf(libraryType)).CopyInto(context, library?.Proxy, copies).Proxy;
            foreach (var pair in copies)
            {
                foreach (var link in pair.Key.Links)
                {
                    pair.Value.Links[link.Key] = link.Value.Select(t => (StandInCoreObject)StandInProxy.TargetOf(t)).Where(copies.ContainsKey).Select(t => copies[t].Proxy).ToList();
                }
            }
            if (library == null) context.EnvironmentRootObject = copy;
            copy.AddLink(CoreObject.IsDerivedFrom, libraryType);
            m_LibraryTypeCopies[libraryType] = copy;
            return copy;
        }
    }

    public sealed partial class StandInCoreObject
    {
        public ICoreObject GetFirstLinkedObject(object relation) { return GetLinkedObject(relation); }

        /// <summary>A copy of an object (its name and attribute values, with the objects below it) made below this one, in this object's context.</summary>
        public ICoreObject CopyObject(ICoreObject source)
        {
            StandInCoreObject copy = ((StandInCoreObject)StandInProxy.TargetOf(source)).CopyInto(m_Context, Proxy, new Dictionary<StandInCoreObject, StandInCoreObject>());
            Func<ICoreObject, object> logic;
            if (BusinessLogicFactories.TryGetValue(copy.TypeName, out logic)) copy.SetBusinessLogic(copy.BusinessLogic.Count + 1, logic(copy.Proxy));
            m_Context.CallCopyHooks(source, copy.Proxy, Proxy);
            return copy.Proxy;
        }

        /// <summary>The business logic the model's factories make for new objects of a type (by type name), as the host loads them.</summary>
        public static readonly Dictionary<string, Func<ICoreObject, object>> BusinessLogicFactories = new Dictionary<string, Func<ICoreObject, object>>();

        /// <summary>A copy of the object and the objects below it, made in the context below the parent.</summary>
        internal StandInCoreObject CopyInto(StandInCoreContext context, ICoreObject parent, Dictionary<StandInCoreObject, StandInCoreObject> copies)
        {
            StandInCoreObject copy = context.CreateObjectLike(this, parent);
            copies[this] = copy;
            foreach (StandInCoreObject child in m_Context.Objects.Where(o => !o.IsDeleted && o.m_Parent == Proxy).ToList()) child.CopyInto(context, copy.Proxy, copies);
            return copy;
        }

        internal IAttributeSet AttachAttributeValues(Type setType)
        {
            IAttributeSet set;
            if (!m_Sets.TryGetValue(setType, out set)) m_Sets[setType] = set = (IAttributeSet)new StandInAttributeValues(setType, Proxy).GetTransparentProxy();
            return set;
        }

        internal void CopyValuesFrom(StandInCoreObject original)
        {
            m_Name = original.m_Name;
            foreach (var value in original.m_Values) m_Values[value.Key] = value.Value;
            // expando data the object stores (text and numbers; what the stand-ins keep there for themselves stays with the original)
            foreach (var value in original.m_Expando.Where(e => e.Value is string || (e.Value != null && e.Value.GetType().IsPrimitive))) m_Expando[value.Key] = value.Value;
            foreach (var set in original.m_Sets.Values.Where(System.Runtime.Remoting.RemotingServices.IsTransparentProxy).Select(System.Runtime.Remoting.RemotingServices.GetRealProxy).OfType<StandInAttributeValues>())
            {
                ((StandInAttributeValues)System.Runtime.Remoting.RemotingServices.GetRealProxy(StandInAttributeValues.Attach(Proxy, set.SetType))).CopyFrom(set);
            }
        }
    }

    public sealed partial class StandInCoreContext
    {
        internal StandInCoreObject CreateObjectLike(StandInCoreObject original, ICoreObject parent)
        {
            var copy = (StandInCoreObject)StandInProxy.TargetOf(CreateObject(original.GetTypeId(), parent));
            copy.CopyValuesFrom(original);
            return copy;
        }
    }

    /// <summary>An attribute set of the model as a bag of property values, held by the objects a project file stores and their copies (for the sets whose generated classes the host lacks).</summary>
    public sealed class StandInAttributeValues : RealProxy, System.Runtime.Remoting.IRemotingTypeInfo
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
        private readonly ICoreObject m_CoreObject;

        internal StandInAttributeValues(Type setType, ICoreObject coreObject) : base(typeof(IAttributeSet))
        {
            SetType = setType;
            m_CoreObject = coreObject;
        }

        public Type SetType { get; private set; }

        /// <summary>Gives an object an attribute set of the type (kept with the object; other objects still have none).</summary>
        public static IAttributeSet Attach(ICoreObject obj, Type setType)
        {
            return ((StandInCoreObject)StandInProxy.TargetOf(obj)).AttachAttributeValues(setType);
        }

        internal void CopyFrom(StandInAttributeValues other)
        {
            foreach (var value in other.m_Values) m_Values[value.Key] = value.Value;
        }

        string System.Runtime.Remoting.IRemotingTypeInfo.TypeName { get { return SetType.FullName; } set { } }

        bool System.Runtime.Remoting.IRemotingTypeInfo.CanCastTo(Type fromType, object o)
        {
            return fromType.IsAssignableFrom(SetType) || fromType == typeof(IAttributeSet);
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            string name = call.MethodName;
            object result = null;
            if (name == "get_CoreObject") result = m_CoreObject;
            else if (name.StartsWith("set_", StringComparison.Ordinal)) m_Values[name.Substring(4)] = call.Args[0];
            else if (name.StartsWith("get_", StringComparison.Ordinal) && !m_Values.TryGetValue(name.Substring(4), out result))
            {
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                result = type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
            else if (name == "GetType") result = SetType;
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
