// Stand-in for the host's object store (core context, core objects, attribute sets, links, property containers) that part 012's model runs on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.ObjectFrame.Private
{
    /// <summary>
    /// Hands out a host interface (shared by several parts, so it keeps growing) over a plain object: each call goes to
    /// the object's public member of the same name and argument count; a member the object lacks throws NotSupportedException.
    /// </summary>
    public sealed class StandInProxy : RealProxy, IRemotingTypeInfo
    {
        private readonly Type[] m_Interfaces;
        public object Target { get; private set; }

        private static readonly Dictionary<string, Type> s_Joined = new Dictionary<string, Type>();

        private StandInProxy(Type main, object target, Type[] more) : base(Joined(main, more))
        {
            Target = target;
            m_Interfaces = new[] { main }.Concat(more ?? new Type[0]).ToArray();
        }

        /// <summary>
        /// The type a proxy with further interfaces stands for: one interface (named as the first) deriving from all of them, so
        /// that the runtime reports a type holding all their members (after casts, it may report another proxy's interface).
        /// </summary>
        private static Type Joined(Type main, Type[] more)
        {
            Type[] all = new[] { main }.Concat(more ?? new Type[0]).ToArray();
            if (all.Length == 1 || !all.All(t => t.IsInterface && t.IsVisible && !t.IsGenericType)) return main;
            string key = string.Join(",", all.Select(t => t.AssemblyQualifiedName));
            lock (s_Joined)
            {
                Type joined;
                if (!s_Joined.TryGetValue(key, out joined))
                {
                    var assembly = System.Reflection.Emit.AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("StandInProxy" + s_Joined.Count), System.Reflection.Emit.AssemblyBuilderAccess.Run);
                    var type = assembly.DefineDynamicModule("Types").DefineType(main.FullName, TypeAttributes.Public | TypeAttributes.Interface | TypeAttributes.Abstract);
                    foreach (Type t in all) type.AddInterfaceImplementation(t);
                    s_Joined[key] = joined = type.CreateType();
                }
                return joined;
            }
        }

        public static T Create<T>(object target, params Type[] more) where T : class
        {
            return (T)new StandInProxy(typeof(T), target, more).GetTransparentProxy();
        }

        /// <summary>The plain object behind a proxy made here (or the object itself).</summary>
        public static object TargetOf(object proxy)
        {
            if (proxy != null && RemotingServices.IsTransparentProxy(proxy))
            {
                var p = RemotingServices.GetRealProxy(proxy) as StandInProxy;
                if (p != null) return p.Target;
            }
            return proxy;
        }

        string IRemotingTypeInfo.TypeName { get { return m_Interfaces[0].FullName; } set { } }

        bool IRemotingTypeInfo.CanCastTo(Type fromType, object o)
        {
            return m_Interfaces.Any(fromType.IsAssignableFrom) || fromType.IsInstanceOfType(Target);
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            object[] args = call.Args;
            try
            {
                object result;
                if (method.DeclaringType == typeof(object))
                {
                    result = method.Name == "GetType" ? m_Interfaces[0]
                           : method.Name == "Equals" ? (object)ReferenceEquals(Target, TargetOf(args[0]))
                           : method.Invoke(Target, args);
                }
                else if (method.DeclaringType.IsInstanceOfType(Target))
                {
                    result = method.Invoke(Target, args);
                }
                else
                {
                    ParameterInfo[] declared = method.GetParameters();
                    if (declared.Length > 0 && declared[declared.Length - 1].IsDefined(typeof(ParamArrayAttribute), false))
                    {
                        var expanded = args.Take(args.Length - 1).ToList();
                        expanded.AddRange((object[])args[args.Length - 1] ?? new object[0]);
                        args = expanded.ToArray();
                    }
                    MethodInfo m = Find(method, args);
                    if (m == null)
                    {
                        throw new NotSupportedException("The host stand-in does not provide " + method.DeclaringType.Name + "." + method.Name);
                    }
                    result = m.Invoke(Target, args);
                }
                object[] outArgs = args.Length == call.Args.Length ? args : call.Args;
                return new ReturnMessage(result, outArgs, outArgs.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException ex)
            {
                return new ReturnMessage(ex.InnerException, call);
            }
            catch (Exception ex)
            {
                return new ReturnMessage(ex, call);
            }
        }

        private MethodInfo Find(MethodInfo method, object[] args)
        {
            string name = method.Name;
            int dot = name.LastIndexOf('.');
            if (dot >= 0) name = name.Substring(dot + 1);
            // Among overloads, the one with the interface method's own parameter types is taken first.
            Type[] declared = method.GetParameters().Select(p => p.ParameterType).ToArray();
            MethodInfo exact = declared.Length == args.Length && !method.IsGenericMethod
                ? Target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance, null, declared, null) : null;
            if (exact != null && (method.ReturnType == typeof(void) || method.ReturnType.IsAssignableFrom(exact.ReturnType)
                                  || exact.ReturnType == typeof(object) || method.ReturnType == typeof(object)))
            {
                return exact;
            }
            foreach (MethodInfo m in Target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (m.Name != name) continue;
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length != args.Length) continue;
                MethodInfo candidate = m;
                if (m.IsGenericMethodDefinition)
                {
                    if (!method.IsGenericMethod || m.GetGenericArguments().Length != method.GetGenericArguments().Length) continue;
                    candidate = m.MakeGenericMethod(method.GetGenericArguments());
                    ps = candidate.GetParameters();
                }
                bool ok = true;
                for (int i = 0; i < ps.Length && ok; i++)
                {
                    Type t = ps[i].ParameterType.IsByRef ? ps[i].ParameterType.GetElementType() : ps[i].ParameterType;
                    ok = args[i] == null ? !t.IsValueType : t.IsInstanceOfType(args[i]);
                }
                if (ok && (method.ReturnType == typeof(void) || method.ReturnType.IsAssignableFrom(candidate.ReturnType)
                           || candidate.ReturnType == typeof(object) || method.ReturnType == typeof(object)))
                {
                    return candidate;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// What the host learns from a model assembly's metadata: the attribute-set, enumeration, array and structure factories
    /// (found by the generated naming: RALBENEX.&lt;namespace&gt;.&lt;Name&gt;Factory serves &lt;namespace&gt;.&lt;Name&gt;),
    /// the type names of the type ids and the relation names of the relation ids.
    /// </summary>
    public static class ModelRegistry
    {
        private const string PrivatePrefix = "RALBENEX.";
        internal static readonly Dictionary<Type, IAttributeSetFactory> AttributeSetFactories = new Dictionary<Type, IAttributeSetFactory>();
        internal static readonly Dictionary<Type, object> ValueFactories = new Dictionary<Type, object>();
        internal static readonly Dictionary<int, string> TypeNames = new Dictionary<int, string>();
        internal static readonly Dictionary<int, Type> TypeClasses = new Dictionary<int, Type>();
        internal static readonly Dictionary<string, int> RelationIds = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private static readonly HashSet<Assembly> s_Registered = new HashSet<Assembly>();

        public static void Register(Assembly assembly)
        {
            lock (s_Registered)
            {
                if (!s_Registered.Add(assembly)) return;
                Type[] types = assembly.GetTypes();
                foreach (Type t in types.Where(t => !t.IsAbstract && t.IsClass && t.Name.EndsWith("Factory", StringComparison.Ordinal)
                                                    && t.FullName.StartsWith(PrivatePrefix, StringComparison.Ordinal)))
                {
                    string served = t.FullName.Substring(PrivatePrefix.Length, t.FullName.Length - PrivatePrefix.Length - "Factory".Length);
                    Type servedType = assembly.GetType(served);
                    if (servedType == null) continue;
                    object factory = Activator.CreateInstance(t, true);
                    if (factory is IAttributeSetFactory)
                        AttributeSetFactories[servedType] = (IAttributeSetFactory)factory;
                    else
                        ValueFactories[servedType] = factory;
                }
                foreach (Type t in types.Where(t => t.IsAbstract && t.IsSealed))
                {
                    FieldInfo fullName = t.GetField("FullName", BindingFlags.Public | BindingFlags.Static);
                    FieldInfo typeId = t.GetField("TypeId", BindingFlags.Public | BindingFlags.Static);
                    if (fullName == null || typeId == null || typeId.FieldType != typeof(TypeId)) continue;
                    string name = (string)fullName.GetValue(null);
                    TypeNames[((TypeId)typeId.GetValue(null)).Value] = name;
                    TypeClasses[((TypeId)typeId.GetValue(null)).Value] = t;
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(RelationId)))
                    {
                        RelationIds[name + "." + f.Name] = ((RelationId)f.GetValue(null)).Value;
                    }
                }
            }
        }

        internal static object RelationKey(object relation)
        {
            if (relation is RelationId) return ((RelationId)relation).Value;
            string name = relation as string;
            int id;
            if (name != null && RelationIds.TryGetValue(name, out id)) return id;
            return name ?? (object)relation?.ToString();
        }
    }

    public static partial class GeneratedCodeHelper
    {
        public static TypeId CreateTypeId(int id) { return new TypeId(id); }
        public static RelationId CreateRelationId(int id) { return new RelationId(id); }
        public static ArrayId CreateArrayId(int id) { return new ArrayId(id); }
        public static CustomDataTypeId CreateCustomDataTypeId(int id) { return new CustomDataTypeId(id); }

        public static ICoreObject CreateInstance(ICoreContext context, TypeId typeId, ICoreObject parent = null, ICreateParams createParams = null)
        {
            var ctx = (StandInCoreContext)StandInProxy.TargetOf(context);
            return ctx.CreateObject(typeId, parent);
        }

        public static ICoreObjectCollection CreateInstances(ICoreContext context, TypeId typeId, ICoreObject parent, int count, ICreateParams createParams = null)
        {
            var list = new List<ICoreObject>();
            for (int i = 0; i < count; i++) list.Add(CreateInstance(context, typeId, parent, createParams));
            return StandInCoreObjectCollection.Create(list);
        }

        public static int AlignedSize(int size) { return (size + IntPtr.Size - 1) / IntPtr.Size * IntPtr.Size; }
        public static int EstimateSizeOfString(string value) { return value == null ? 0 : AlignedSize(20 + 2 * value.Length); }
        public static int EstimateSizeOfArray(Array data, bool flat)
        {
            int size = 0;
            if (data == null) return 0;
            foreach (object o in data) size += o is IManagedMemoryInfo ? ((IManagedMemoryInfo)o).GetEstimatedSize() : IntPtr.Size;
            return size;
        }
        public static int EstimateSizeOfVariableLengthCustomDataType(object value) { return value == null ? 0 : IntPtr.Size * 4; }

        public static int CompareStructureMembers(int result, object first, object second)
        {
            if (result != 0) return result;
            if (first == null) return second == null ? 0 : -1;
            if (second == null) return 1;
            if (first is string) return string.CompareOrdinal((string)first, (string)second);
            return first is IComparable ? ((IComparable)first).CompareTo(second) : 0;
        }

        public static object PrepareCoreStructure(object oldValue, ICopyOnModifySupport newValue)
        {
            if (oldValue is ICopyOnModifySupport) ((ICopyOnModifySupport)oldValue).RemoveFromMemory();
            return newValue;
        }

        public static CoreArrayBuffer PrepareCoreArray(CoreArrayBuffer oldValue, CoreArrayBuffer newValue)
        {
            if (oldValue != null && !ReferenceEquals(oldValue, newValue)) oldValue.RemoveFromMemory();
            return newValue;
        }
    }

    /// <summary>Base of the generated attribute sets: each property is a slot of the set, stored in the core object.</summary>
    public abstract partial class FixedAttributeSet : IAttributeSet
    {
        private readonly ICoreObject m_CoreObject;
        private readonly AttributeSetId m_Id;

        protected FixedAttributeSet(ICoreObject coreObject, AttributeSetId id)
        {
            m_CoreObject = coreObject;
            m_Id = id;
        }

        public ICoreObject CoreObject { get { return m_CoreObject; } }
        private StandInCoreObject Store { get { return (StandInCoreObject)StandInProxy.TargetOf(m_CoreObject); } }

        protected void CheckValidityForRead()
        {
            if (Store.IsDeleted) throw new InvalidOperationException("The object is deleted.");
        }

        protected IDisposable StateEnterForWrite()
        {
            CheckValidityForRead();
            return new Scope();
        }

        /// <summary>An array value is kept as its shared buffer and handed out as a new array over it (copy on write).</summary>
        protected object ProtectedGetAttribute(int slot)
        {
            object v = Store.GetValue(m_Id.Value, slot);
            return v is CoreArrayBuffer ? ((CoreArrayBuffer)v).CreateCoreArray() : v;
        }
        protected string ProtectedGetAttributeString(int slot) { return (string)ProtectedGetAttribute(slot) ?? string.Empty; }
        protected bool ProtectedGetAttributeBool(int slot) { return Convert.ToBoolean(ProtectedGetAttribute(slot) ?? false); }
        protected int ProtectedGetAttributeInt32(int slot) { return Convert.ToInt32(ProtectedGetAttribute(slot) ?? 0); }
        protected int ProtectedGetAttributeEnumInt32(int slot) { return Convert.ToInt32(ProtectedGetAttribute(slot) ?? 0); }
        protected float ProtectedGetAttributeSingle(int slot) { return Convert.ToSingle(ProtectedGetAttribute(slot) ?? 0f); }
        protected ICoreObject GetPropertyLink(int slot) { return ProtectedGetAttribute(slot) as ICoreObject; }

        protected void ProtectedSetAttribute(int slot, object value, bool notify, bool undoable, bool checkAccess)
        {
            if (value is ICoreArrayInternal) value = ((ICoreArrayInternal)value).Buffer.Clone();
            else if (value is ICopyOnModifySupport && value.GetType().IsValueType) value = ((ICopyOnModifySupport)value).Clone();
            Store.SetValue(m_Id.Value, slot, value);
        }

        private sealed class Scope : IDisposable
        {
            public void Dispose() { }
        }
    }

    /// <summary>The working store of core objects of one project.</summary>
    public sealed partial class StandInCoreContext
    {
        internal readonly List<StandInCoreObject> Objects = new List<StandInCoreObject>();
        public ICoreContext Proxy { get; private set; }

        public static ICoreContext Create(params Assembly[] models)
        {
            foreach (Assembly a in models) ModelRegistry.Register(a);
            var ctx = new StandInCoreContext();
            ctx.Proxy = StandInProxy.Create<ICoreContext>(ctx);
            return ctx.Proxy;
        }

        internal ICoreObject CreateObject(TypeId typeId, ICoreObject parent)
        {
            var obj = new StandInCoreObject(this, typeId, parent);
            Objects.Add(obj);
            return obj.Proxy;
        }

        public ICoreObjectCollection GetObjectsOfType(string typeName)
        {
            return StandInCoreObjectCollection.Create(Objects.Where(o => !o.IsDeleted && o.TypeName == typeName).Select(o => o.Proxy));
        }
    }

    /// <summary>One core object: its type, parent, attribute values by set id and slot, attribute sets and named links.</summary>
    public sealed partial class StandInCoreObject : IServiceProvider
    {
        private readonly StandInCoreContext m_Context;
        private readonly Dictionary<long, object> m_Values = new Dictionary<long, object>();
        private readonly Dictionary<Type, IAttributeSet> m_Sets = new Dictionary<Type, IAttributeSet>();
        internal readonly Dictionary<object, List<ICoreObject>> Links = new Dictionary<object, List<ICoreObject>>();
        private readonly ICoreObject m_Parent;
        private readonly TypeId m_TypeId;
        private string m_Name;
        private IPropertyContainer m_Properties;

        internal StandInCoreObject(StandInCoreContext context, TypeId typeId, ICoreObject parent)
        {
            m_Context = context;
            m_TypeId = typeId;
            m_Parent = parent;
            Proxy = StandInProxy.Create<ICoreObject>(this, typeof(IServiceProvider), typeof(Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicConnector),
                                                     typeof(Siemens.Automation.ObjectFrame.Events.ICoreObjectEvents));
        }

        public ICoreObject Proxy { get; private set; }
        public bool IsDeleted { get; private set; }
        public string TypeName { get { string n; return ModelRegistry.TypeNames.TryGetValue(m_TypeId.Value, out n) ? n : m_TypeId.ToString(); } }

        internal object GetValue(int setId, int slot)
        {
            object v;
            return m_Values.TryGetValue(((long)setId << 8) | (uint)slot, out v) ? v : null;
        }

        internal void SetValue(int setId, int slot, object value) { m_Values[((long)setId << 8) | (uint)slot] = value; }

        public ICoreObject GetParent() { return m_Parent; }
        public ICoreContext Context { get { return m_Context.Proxy; } }
        public ICoreContext GetContext() { return m_Context.Proxy; }
        public TypeId GetTypeId() { return m_TypeId; }

        /// <summary>The model type of the object: the generated static class that holds its type id.</summary>
        public Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo GetObjectType()
        {
            Type t;
            return ModelRegistry.TypeClasses.TryGetValue(m_TypeId.Value, out t) ? StandInProxy.Create<Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo>(new StandInObjectTypeInfo(t)) : null;
        }
        public string GetName() { return m_Name; }
        public void SetName(string name) { m_Name = name; }

        /// <summary>The business logic objects registered on the object, by service cookie; their extenders add properties.</summary>
        internal readonly SortedDictionary<int, object> BusinessLogic = new SortedDictionary<int, object>();
        public void SetBusinessLogic(int serviceCookie, object businessLogic) { BusinessLogic[serviceCookie] = businessLogic; }

        public event Siemens.Automation.ObjectFrame.Events.CoreObjectEventHandler LinkCreatedEvent;
        public event Siemens.Automation.ObjectFrame.Events.CoreObjectEventHandler LinkDeletedEvent;
        public void Delete() { IsDeleted = true; }
        public bool IsTypeOf(string typeName) { return StandInCoreContext.IsDerivedFrom(TypeName, typeName); }

        internal IEnumerable<Type> SetTypes { get { return m_Sets.Keys; } }

        public IAttributeSet GetAttributeSet(Type type, bool create)
        {
            IAttributeSet set;
            if (m_Sets.TryGetValue(type, out set)) return set;
            IAttributeSetFactory factory;
            if (!create || !ModelRegistry.AttributeSetFactories.TryGetValue(type, out factory)) return null;
            set = factory.CreateAttributeSet(Proxy);
            m_Sets[type] = set;
            return set;
        }

        public IAttributeSet GetAttributeSet(Type type) { return GetAttributeSet(type, true); }
        public T GetAttributeSet<T>() { return (T)GetAttributeSet(typeof(T), true); }
        public T TryGetAttributeSet<T>() { return (T)GetAttributeSet(typeof(T), false); }

        public void AddLink(object relation, ICoreObject target)
        {
            object key = ModelRegistry.RelationKey(relation);
            List<ICoreObject> list;
            if (!Links.TryGetValue(key, out list)) Links[key] = list = new List<ICoreObject>();
            if (!list.Contains(target)) list.Add(target);
        }

        public void RemoveLink(object relation, ICoreObject target)
        {
            List<ICoreObject> list;
            if (Links.TryGetValue(ModelRegistry.RelationKey(relation), out list)) list.Remove(target);
        }

        /// <summary>Forward links by relation; with backward flags also the objects linking here, and the objects those link to by the relation.</summary>
        public ICoreObjectCollection GetLinkedObjects(object relation, GetLinkedObjectsFlags flags)
        {
            object key = ModelRegistry.RelationKey(relation);
            var result = new List<ICoreObject>();
            List<ICoreObject> list;
            if (Links.TryGetValue(key, out list)) result.AddRange(list.Where(o => !((StandInCoreObject)StandInProxy.TargetOf(o)).IsDeleted));
            const GetLinkedObjectsFlags backward = GetLinkedObjectsFlags.BackwardConnection | GetLinkedObjectsFlags.GetInwardObject | GetLinkedObjectsFlags.LookInBackwardLinks;
            if (result.Count == 0 && (flags & backward) != 0)
            {
                foreach (StandInCoreObject other in m_Context.Objects.Where(o => !o.IsDeleted && o != this))
                {
                    if (other.Links.Values.Any(l => l.Contains(Proxy)))
                    {
                        if (other.Links.TryGetValue(key, out list) && !list.Contains(Proxy)) result.AddRange(list);
                        else if (list != null && list.Contains(Proxy)) result.Add(other.Proxy);
                    }
                }
            }
            return StandInCoreObjectCollection.Create(result.Distinct());
        }

        public ICoreObjectCollection GetLinkedObjects(object relation) { return GetLinkedObjects(relation, GetLinkedObjectsFlags.LookInForwardLinks); }

        public ICoreObject GetLinkedObject(object relation, GetLinkedObjectsFlags flags)
        {
            return GetLinkedObjects(relation, flags).Cast<ICoreObject>().FirstOrDefault();
        }

        public ICoreObject GetLinkedObject(object relation) { return GetLinkedObject(relation, GetLinkedObjectsFlags.LookInForwardLinks); }

        public ICoreObjectCollection GetChildren()
        {
            return StandInCoreObjectCollection.Create(m_Context.Objects.Where(o => !o.IsDeleted && o.m_Parent == Proxy).Select(o => o.Proxy));
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyContainer))
            {
                return m_Properties ?? (m_Properties = StandInPropertyContainer.Create(Proxy));
            }
            // Other services come from the object's business logic (e.g. the package containers of a controller target).
            return BusinessLogic.Values.OfType<IServiceProvider>().Select(logic => logic.GetService(serviceType)).FirstOrDefault(service => service != null);
        }

        public override string ToString() { return TypeName + (m_Name != null ? " " + m_Name : string.Empty); }
    }

    public sealed partial class StandInCoreObjectCollection
    {
        private readonly List<ICoreObject> m_Items;
        private StandInCoreObjectCollection(IEnumerable<ICoreObject> items) { m_Items = items.ToList(); }
        public static ICoreObjectCollection Create(IEnumerable<ICoreObject> items)
        {
            return StandInProxy.Create<ICoreObjectCollection>(new StandInCoreObjectCollection(items));
        }
        public int Count { get { return m_Items.Count; } }
        public ICoreObject get_Item(int index) { return m_Items[index]; }
        public ICoreObject[] ToArray() { return m_Items.ToArray(); }
        public IEnumerator<ICoreObject> GetEnumerator() { return m_Items.GetEnumerator(); }
    }

    /// <summary>
    /// The property container the host gives a core object: adapters named "&lt;attribute-set interface&gt;.&lt;property&gt;"
    /// that read and write the property of that attribute set, plus the extenders that business logic is or adds under other names.
    /// </summary>
    public sealed partial class StandInPropertyContainer
    {
        private readonly ICoreObject m_CoreObject;
        private readonly Dictionary<string, IPropertyAdapter> m_Adapters = new Dictionary<string, IPropertyAdapter>();

        private StandInPropertyContainer(ICoreObject coreObject) { m_CoreObject = coreObject; }

        public static IPropertyContainer Create(ICoreObject coreObject)
        {
            return StandInProxy.Create<IPropertyContainer>(new StandInPropertyContainer(coreObject));
        }

        public IPropertyAdapter get_Item(string name)
        {
            IPropertyAdapter adapter;
            if (m_Adapters.TryGetValue(name, out adapter)) return adapter;
            var store = (StandInCoreObject)StandInProxy.TargetOf(m_CoreObject);
            foreach (IServiceProvider logic in store.BusinessLogic.Values.OfType<IServiceProvider>())
            {
                var extender = logic as IPropertyContainerExtender ?? logic.GetService(typeof(IPropertyContainerExtender)) as IPropertyContainerExtender;
                if (extender != null && extender.Properties.Contains(name)) return extender[name];
            }
            adapter = FromGenericProviders(name);
            if (adapter != null) return adapter;
            int dot = name.LastIndexOf('.');
            if (dot <= 0) return null;
            Type setType = ModelRegistry.AttributeSetFactories.Keys.FirstOrDefault(t => t.FullName == name.Substring(0, dot));
            PropertyInfo property = setType?.GetProperty(name.Substring(dot + 1));
            if (property == null) return null;
            adapter = StandInPropertyAdapter.Create(name, () => property.GetValue(m_CoreObject.GetAttributeSet(setType, true), null),
                                                    v => property.SetValue(m_CoreObject.GetAttributeSet(setType, true), v, null), property.PropertyType);
            m_Adapters[name] = adapter;
            return adapter;
        }

        public void set_Item(string name, IPropertyAdapter adapter) { m_Adapters[name] = adapter; }

        /// <summary>The names of the object's properties: those of its attribute sets and those its business logic adds.</summary>
        public IList<string> get_Properties()
        {
            var store = (StandInCoreObject)StandInProxy.TargetOf(m_CoreObject);
            var names = new List<string>(store.SetTypes.SelectMany(t => t.GetProperties().Select(p => t.FullName + "." + p.Name)));
            foreach (IServiceProvider logic in store.BusinessLogic.Values.OfType<IServiceProvider>())
            {
                var extender = logic as IPropertyContainerExtender ?? logic.GetService(typeof(IPropertyContainerExtender)) as IPropertyContainerExtender;
                if (extender != null) names.AddRange(extender.Properties);
            }
            return names.Distinct().ToList();
        }
    }

    /// <summary>A property adapter over a getter and a setter; it raises PropertyChanged when the value is set.</summary>
    public sealed partial class StandInPropertyAdapter
    {
        private readonly Func<object> m_Get;
        private readonly Action<object> m_Set;
        private IPropertyAdapter m_Proxy;

        private StandInPropertyAdapter(string name, Func<object> get, Action<object> set, Type type)
        {
            PropertyName = name;
            m_Get = get;
            m_Set = set;
            PropertyType = type;
        }

        public static IPropertyAdapter Create(string name, Func<object> get, Action<object> set, Type type)
        {
            var a = new StandInPropertyAdapter(name, get, set, type);
            return a.m_Proxy = StandInProxy.Create<IPropertyAdapter>(a);
        }

        public string PropertyName { get; private set; }
        public Type PropertyType { get; private set; }
        public bool get_ReadOnly() { return m_Set == null; }
        public bool get_IsReadOnly() { return m_Set == null; }
        public object get_PropertyValue() { return m_Get(); }

        public void set_PropertyValue(object value)
        {
            if (m_Set == null) throw new InvalidOperationException(PropertyName + " is read-only.");
            if (value != null && PropertyType != null && PropertyType.IsEnum && !PropertyType.IsInstanceOfType(value))
                value = Enum.ToObject(PropertyType, value);
            m_Set(value);
            PropertyChanged?.Invoke(m_Proxy, StandInEvents.NewUpdateArgs(this));
        }

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    internal static class StandInEvents
    {
        internal static PropertyAdapterUpdateEventArgs NewUpdateArgs(object sender)
        {
            return (PropertyAdapterUpdateEventArgs)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(PropertyAdapterUpdateEventArgs));
        }
    }
}

namespace Siemens.Automation.ObjectFrame
{
    /// <summary>The type info of a model object: names of the generated static class that holds its type id.</summary>
    public sealed partial class StandInObjectTypeInfo
    {
        private readonly System.Type m_Type;
        public StandInObjectTypeInfo(System.Type type) { m_Type = type; }
        public string FullName { get { return m_Type.FullName; } }
        public string Name { get { return m_Type.Name; } }
        public string Namespace { get { return m_Type.Namespace; } }
        /// <summary>The type id that the generated class holds.</summary>
        public Siemens.Automation.ObjectFrame.Meta.TypeId Id { get { return (Siemens.Automation.ObjectFrame.Meta.TypeId)m_Type.GetField("TypeId").GetValue(null); } }
        public bool IsTypeOf(object fullName) { return Private.StandInCoreContext.IsDerivedFrom(m_Type.FullName, fullName is System.Type ? ((System.Type)fullName).FullName : (string)fullName); }
    }
}
