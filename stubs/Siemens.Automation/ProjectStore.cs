// Stand-in for the host's project object store as 013's consistency commands read it: model types with the types they derive from (every one from the core object type), named objects, the model metadata, core attributes (subtype), links filtered by type, the environment and persistence of the objects, whether an object is a code block, queries of the objects a type iterator walks.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreContext
    {
        private static readonly Dictionary<string, string[]> s_BaseTypeNames = new Dictionary<string, string[]>();

        /// <summary>Declares a model type as the host's metadata knows it: its id, the model class that names it and the model classes it derives from
        /// (the bases that another model assembly declared for the type stay: the metadata of one process only grows).</summary>
        public static void DeclareType(TypeId typeId, Type modelClass, params Type[] baseClasses)
        {
            lock (s_BaseTypeNames)
            {
                ModelRegistry.TypeNames[typeId.Value] = modelClass.FullName;
                ModelRegistry.TypeClasses[typeId.Value] = modelClass;
                string[] declared;
                s_BaseTypeNames.TryGetValue(modelClass.FullName, out declared);
                s_BaseTypeNames[modelClass.FullName] = baseClasses.Select(t => t.FullName).Union(declared ?? new string[0]).ToArray();
            }
        }

        /// <summary>Whether a type is the given one or derives from it (every model type derives from the core object type).</summary>
        internal static bool IsDerivedFrom(string typeName, string baseName)
        {
            if (typeName == null || baseName == null) return false;
            if (typeName == baseName || baseName == typeof(CoreObject).FullName) return true;
            string[] bases;
            lock (s_BaseTypeNames)
            {
                if (!s_BaseTypeNames.TryGetValue(typeName, out bases)) return false;
            }
            return bases.Any(b => IsDerivedFrom(b, baseName));
        }

        /// <summary>A new object of the type with the given name below the parent.</summary>
        public ICoreObject CreateObject(TypeId typeId, ICoreObject parent, string name)
        {
            ICoreObject obj = CreateObject(typeId, parent);
            obj.SetName(name);
            return obj;
        }

        /// <summary>The project (or library) store that holds the objects.</summary>
        public ICorePersistence Persistence { get; set; }

        /// <summary>The model metadata: object types by full name.</summary>
        public IMetaInfo Meta { get { return StandInProxy.Create<IMetaInfo>(new StandInMetaInfo()); } }
    }

    /// <summary>The host's model metadata: the type info of each declared model type.</summary>
    public sealed partial class StandInMetaInfo
    {
        public IObjectTypeInfo GetObjectType(object fullName)
        {
            Type modelClass = fullName as string == typeof(CoreObject).FullName ? typeof(CoreObject) : ModelRegistry.TypeClasses.Values.FirstOrDefault(t => t.FullName == fullName as string);
            return modelClass == null ? null : StandInProxy.Create<IObjectTypeInfo>(new StandInObjectTypeInfo(modelClass));
        }
    }

    public sealed partial class StandInCoreObject
    {
        /// <summary>Whether the object is of the model class or of a type derived from it.</summary>
        public bool IsTypeOf(Type modelClass) { return StandInCoreContext.IsDerivedFrom(TypeName, modelClass.FullName); }

        /// <summary>Whether the object is a code block (of the code block type or one derived from it).</summary>
        public bool IsCodeBlockData() { return StandInCoreContext.IsDerivedFrom(TypeName, "Siemens.Welrator.Lang.Model.Blocks.CodeBlockData"); }

        /// <summary>The model types whose objects are environments of the objects below them: the library objects (master copies, versions of library types,
        /// the system library's types).</summary>
        public static readonly HashSet<string> EnvironmentTypeNames = new HashSet<string> { "Siemens.Automation.DomainModel.LibraryMasterCopyData",
            "Siemens.Welrator.Lang.Model.Libraries.CodeBlockDataByCopyVersionObject", "Siemens.Welrator.Lang.Model.Libraries.UserTypeDataByCopyVersionObject",
            "Siemens.Welrator.Lang.Model.Blocks.IECPLLibraryTypeData" };

        /// <summary>The object's environment: the nearest library object above it, else the root object of the project or library it lives in.</summary>
        public ICoreObject GetEnvironment()
        {
            StandInCoreObject obj = this;
            while (obj.m_Parent != null)
            {
                obj = (StandInCoreObject)StandInProxy.TargetOf(obj.m_Parent);
                if (EnvironmentTypeNames.Any(n => StandInCoreContext.IsDerivedFrom(obj.TypeName, n))) break;
            }
            return obj.Proxy;
        }

        /// <summary>Linked objects by relation, only those of the given types (an empty collection when there are none).</summary>
        public ICoreObjectCollection TryGetLinkedObjects(object relation, IObjectTypeInfo[] types, object flags)
        {
            string[] names = (types ?? new IObjectTypeInfo[0]).Where(t => t != null).Select(t => t.FullName).ToArray();
            var linked = GetLinkedObjects(relation, GetLinkedObjectsFlags.LookInForwardLinks).Cast<ICoreObject>()
                .Where(o => names.Any(n => StandInCoreContext.IsDerivedFrom(((StandInCoreObject)StandInProxy.TargetOf(o)).TypeName, n))).ToList();
            return StandInCoreObjectCollection.Create(linked);
        }

        /// <summary>Linked objects by relation id; by the children relation, the objects made below the object.</summary>
        public ICoreObjectCollection GetLinkedObjects(RelationId relation)
        {
            return relation.Equals(CoreObject.Children) ? GetChildren() : GetLinkedObjects((object)relation);
        }

        /// <summary>Linked objects by relation, null when there are none.</summary>
        public ICoreObjectCollection TryGetLinkedObjects(object relation, object flags)
        {
            var linked = GetLinkedObjects(relation, GetLinkedObjectsFlags.LookInForwardLinks);
            return linked.Count == 0 ? null : linked;
        }
    }

    /// <summary>The core attributes every object has (its subtype, comment, deletion state), kept as an attribute set of the object.</summary>
    public sealed partial class StandInCoreAttributes
    {
        static StandInCoreAttributes()
        {
            ModelRegistry.AttributeSetFactories[typeof(ICoreAttributes)] = StandInProxy.Create<IAttributeSetFactory>(new Factory());
            ModelRegistry.AttributeSetFactories[typeof(Siemens.Automation.ObjectFrame.Extensions.ICoreTypeObjectAttributes)] = StandInProxy.Create<IAttributeSetFactory>(new TypeObjectFactory());
        }

        /// <summary>Makes the core attributes known to the object store.</summary>
        public static void Register() { }

        private readonly ICoreObject m_Object;

        private StandInCoreAttributes(ICoreObject obj) { m_Object = obj; }

        /// <summary>The root object of the environment the object lives in; none for the root itself.</summary>
        public ICoreObject Environment { get { return m_Object.GetParent() == null ? null : ((StandInCoreObject)StandInProxy.TargetOf(m_Object)).GetEnvironment(); } }

        /// <summary>The controller target the object belongs to (none for objects outside a controller).</summary>
        public ICoreObject Target { get { return m_Object.GetTarget(); } }

        public object Subtype { get; set; } = string.Empty;
        public object Comment { get; set; } = new CoreTextAttribute();
        public object Protection { get; set; } = Siemens.Automation.ObjectFrame.Extensions.ProtectionMode.None;
        public string Password { get; set; }
        public bool IsDeleting { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsShell { get; set; }
        /// <summary>The object the object was derived from (none: made in its project).</summary>
        public object DerivedFrom { get; set; }

        private sealed class Factory
        {
            public IAttributeSet CreateAttributeSet(ICoreObject obj) { return (IAttributeSet)StandInProxy.Create<ICoreAttributes>(new StandInCoreAttributes(obj), typeof(IAttributeSet)); }
        }

        /// <summary>The library type identity of an object (empty ids: it is no library type or version).</summary>
        private sealed class TypeObjectAttributes
        {
            public Guid VersionId { get; set; }
            public Guid TypeObjectId { get; set; }
        }

        private sealed class TypeObjectFactory
        {
            public IAttributeSet CreateAttributeSet(ICoreObject obj) { return (IAttributeSet)StandInProxy.Create<Siemens.Automation.ObjectFrame.Extensions.ICoreTypeObjectAttributes>(new TypeObjectAttributes(), typeof(IAttributeSet)); }
        }
    }

    /// <summary>The root objects of a project store, by their root name ("Project", "Library").</summary>
    public sealed partial class StandInRootObjects : List<ICoreObject>
    {
        private readonly Dictionary<string, ICoreObject> m_ByName = new Dictionary<string, ICoreObject>();

        public void Add(string rootName, ICoreObject root)
        {
            m_ByName[rootName] = root;
            Add(root);
        }

        public ICoreObject GetObject(string rootName, bool throwIfMissing)
        {
            ICoreObject root;
            if (m_ByName.TryGetValue(rootName, out root)) return root;
            if (throwIfMissing) throw new KeyNotFoundException("No root object " + rootName);
            return null;
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObjectCollection
    {
        /// <summary>A collection holds no resources of the store.</summary>
        public void Dispose() { }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>The business logic of a block (handed out as the block interface of the language that made it).</summary>
        public object BusinessLogicBlock { get; set; }

        public object GetBusinessLogicBlock() { return BusinessLogicBlock; }
    }

    /// <summary>The compile units (networks) of a block, with the block they belong to.</summary>
    public sealed partial class StandInCompileUnits : List<object>
    {
        public StandInCompileUnits(object parent) { Parent = parent; }

        public object Parent { get; private set; }
    }

    /// <summary>The business logic of a block in the project: its name and number, whether it is know-how protected, its
    /// language services (its working context).</summary>
    public sealed partial class StandInBlockLogic
    {
        public StandInBlockLogic(string name, string blockType, int number) { Name = name; Blocktype = blockType; Number = number; }

        public object Blocktype { get; set; }
        public object Name { get; set; }
        public int Number { get; set; }
        public bool IsKnowHowProtected { get; set; }
        /// <summary>The PLC the block belongs to.</summary>
        public object PLC { get; set; }
        /// <summary>The object of the store the block logic belongs to.</summary>
        public object CoreObject { get; set; }
        /// <summary>The block's ident manager (the project sets one on each of its blocks).</summary>
        public object IdentManager { get; set; }
        private StandInCompileUnits m_CompileUnits;
        /// <summary>The block's compile units (networks); the stand-in blocks have none.</summary>
        public StandInCompileUnits CompileUnits { get { return m_CompileUnits ?? (m_CompileUnits = new StandInCompileUnits(this)); } }
        /// <summary>Whether the protection is in force (no password has opened the block here).</summary>
        public bool IsKnowHowProtectionActive(bool forEdit) { return IsKnowHowProtected; }
        /// <summary>The block's language services: the working context it lives in, no others.</summary>
        public object GetLanguageService(Type service) { return service == typeof(Siemens.Automation.Basics.IWorkingContext) ? ((ICoreObject)CoreObject).GetWorkingContext() : null; }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>The name under which a root object is known to its store ("Project", "Library"); null for others.</summary>
        public string RootName { get; set; }
    }

    public sealed partial class StandInCoreObjectCollection
    {
        /// <summary>The root object of the given root name.</summary>
        public ICoreObject GetObject(string rootName, bool throwIfMissing)
        {
            ICoreObject root = m_Items.FirstOrDefault(o => ((StandInCoreObject)StandInProxy.TargetOf(o)).RootName == rootName);
            if (root == null && throwIfMissing) throw new KeyNotFoundException("No root object " + rootName);
            return root;
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>Whether the object is of exactly that type (not of a derived one).</summary>
        public bool IsExactTypeOf(object typeId) { return typeId is TypeId && ((TypeId)typeId).Value == m_TypeId.Value; }
    }

    public sealed partial class StandInCoreObjectCollection
    {
        /// <summary>The root object of the given root name.</summary>
        public ICoreObject get_Item(string rootName) { return GetObject(rootName, false); }
    }

    public sealed partial class StandInCoreContext
    {
        /// <summary>The objects a query of the store selects.</summary>
        public ICoreObjectCollection GetCoreObjectCollection(Siemens.Automation.ObjectFrame.Filter.IQueryExpression query)
        {
            var types = StandInProxy.TargetOf(query) as StandInTypesQuery;
            if (types == null) return GetCoreObjectCollection(query, null); // a query of another form, run as the store runs it
            return StandInCoreObjectCollection.Create(Objects.Where(o => !o.IsDeleted && types.TypeNames.Any(t => types.Derived ? IsDerivedFrom(o.TypeName, t) : o.TypeName == t)).Select(o => o.Proxy).ToList());
        }

        /// <summary>The objects a query of the store selects (the store's collections take no flags).</summary>
        public ICoreObjectCollection GetCoreObjectCollection(Siemens.Automation.ObjectFrame.Filter.IQueryExpression query, object flags, bool arg2) { return GetCoreObjectCollection(query); }
    }

    /// <summary>A query of the store for the objects of some types and the types derived from them:
    /// "... SELECT target.OBJECTS FROM DERIVED(TYPES(&lt;type&gt;, ...)) target" (a query of another form is one of those the store runs).</summary>
    public sealed partial class StandInTypesQuery
    {
        private static readonly System.Text.RegularExpressions.Regex s_Form = new System.Text.RegularExpressions.Regex(@"\bFROM\s+DERIVED\(TYPES\((?<types>[^)]*)\)\)\s+\w+\s*$");

        private StandInTypesQuery(string[] typeNames, bool derived) { TypeNames = typeNames; Derived = derived; }

        public string[] TypeNames { get; private set; }

        /// <summary>Whether the objects of the types derived from them are selected too.</summary>
        public bool Derived { get; private set; }

        /// <summary>The query of the objects the iterator walks: those of its root type (and of the types derived from it).</summary>
        public static Siemens.Automation.ObjectFrame.Filter.IQueryExpression Create(Siemens.Automation.ObjectFrame.Filter.TypeIterator iterator)
        {
            return StandInProxy.Create<Siemens.Automation.ObjectFrame.Filter.IQueryExpression>(new StandInTypesQuery(new[] { ((IObjectTypeInfo)iterator.RootType).FullName }, iterator.Derived));
        }

        public static Siemens.Automation.ObjectFrame.Filter.IQueryExpression Create(string text)
        {
            var form = s_Form.Match(text ?? string.Empty);
            if (!form.Success) return StandInQuery.Create(text); // a query of another form the store runs
            return StandInProxy.Create<Siemens.Automation.ObjectFrame.Filter.IQueryExpression>(new StandInTypesQuery(form.Groups["types"].Value.Split(',').Select(t => t.Trim()).Where(t => t.Length > 0).ToArray(), true));
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>The attribute set of that interface; when the object has none, an error or nothing as asked.</summary>
        public T GetAttributeSet<T>(bool throwIfMissing)
        {
            object set = GetAttributeSet(typeof(T), true);
            if (set == null && throwIfMissing) throw new InvalidOperationException(TypeName + " has no attribute set " + typeof(T).Name);
            return (T)set;
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Meta
{
    /// <summary>A model type as a query walks it (the type info the metadata gives by name).</summary>
    public partial interface IObjectType
    {
    }

    public partial interface IObjectTypeInfo : IObjectType
    {
    }
}

namespace Siemens.Automation.ObjectFrame.Filter
{
    /// <summary>Walks the objects of a model type, and with <c>derived</c> those of the types derived from it.</summary>
    public sealed partial class TypeIterator
    {
        public TypeIterator(IObjectType rootType, bool derived, bool arg2) { RootType = rootType; Derived = derived; }

        public IObjectType RootType { get; private set; }
        public bool Derived { get; private set; }
    }

    /// <summary>A query result of references to the objects an iterator walks.</summary>
    public sealed partial class ObjectReferenceExpression
    {
        public ObjectReferenceExpression(TypeIterator iterator) { Iterator = iterator; }

        public TypeIterator Iterator { get; private set; }
    }
}
