// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): an opened project's store with its core context, and the object queries run on it (only the form "SELECT ... FROM <type>|TYPES(<type>,...)|DERIVED(<type>) <alias> [WHERE <alias>.<attribute set>.<property> = $<parameter>|Enum(<enum>.<member>)|<whole number>|LIKE(<alias>.<attribute set>.<property>, '<pattern>', <case-sensitive>) [AND ...]]", its types named in full or under the namespaces it uses).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Siemens.Automation.Basics;
using Siemens.Automation.CoreServices.Filter;
using Siemens.Automation.ObjectFrame.Filter;

namespace Siemens.Automation.ObjectFrame.Private
{
    /// <summary>The store of an opened project (or library): its core context and the working context it was opened in.</summary>
    public sealed partial class StandInProjectStore : IServiceProvider
    {
        private readonly StandInNotificationService m_Notifications = new StandInNotificationService();

        private StandInProjectStore(ICoreContext context, IWorkingContext workingContext)
        {
            LibraryContext = context;
            WorkingContext = workingContext;
        }

        public static ICorePersistence Create(ICoreContext context, IWorkingContext workingContext)
        {
            return StandInProxy.Create<ICorePersistence>(new StandInProjectStore(context, workingContext), typeof(IDlc));
        }

        public ICoreContext LibraryContext { get; private set; }
        public IWorkingContext WorkingContext { get; private set; }
        public bool IsOpen { get { return true; } }
        /// <summary>Set by the host while it converts (upgrades) the project from an older release.</summary>
        public bool IsProjectConversionActive { get; set; }

        public IQueryExpression CreateQuery(string text) { return StandInQuery.Create(text); }

        /// <summary>The store as the DLC of its working context (it is attached to it already).</summary>
        public bool Attach(IWorkingContext workingContext) { return workingContext == WorkingContext; }
        public void PostAttach() { }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(Notification.INotificationService) ? StandInProxy.Create<Notification.INotificationService>(m_Notifications) : null;
        }
    }

    /// <summary>The store's model change notifications: who listens to which object, and the changes the host sends them.</summary>
    public sealed partial class StandInNotificationService
    {
        private readonly Dictionary<Notification.NotificationId, Tuple<ICoreObject, object, Notification.NotificationType>> m_Subscriptions = new Dictionary<Notification.NotificationId, Tuple<ICoreObject, object, Notification.NotificationType>>();

        public int Count { get { return m_Subscriptions.Count; } }

        public Notification.NotificationId SubscribeNotification(Notification.NotificationType type, Notification.ModelChangeTypes changes, ICoreObject coreObject, object handler)
        {
            var id = new Notification.NotificationId();
            m_Subscriptions.Add(id, Tuple.Create(coreObject, handler, type));
            return id;
        }

        public void UnsubscribeNotification(Notification.NotificationId id) { m_Subscriptions.Remove(id); }

        /// <summary>Sends a change of an object (with the names of its changed attributes) to those who listen to it for that notification type.</summary>
        public void Send(Notification.NotificationType type, Notification.ModelChangeTypes changes, ICoreObject changed, params string[] attributes)
        {
            foreach (var subscription in m_Subscriptions.Where(s => s.Value.Item3 == type && Equals(s.Value.Item1.Id, changed.Id)).ToList())
            {
                var modelChanges = new StandInModelChanges(subscription.Key, changed.Id, attributes);
                ((Delegate)subscription.Value.Item2).DynamicInvoke(type, changes, StandInProxy.Create<Notification.IModelChanges>(modelChanges));
            }
        }
    }

    /// <summary>The changes one notification carries: one object with the names of its changed attributes.</summary>
    public sealed partial class StandInModelChanges
    {
        private readonly Notification.NotificationId m_NotificationId;
        private readonly ObjectId m_Changed;
        private readonly string[] m_Attributes;

        public StandInModelChanges(Notification.NotificationId notificationId, ObjectId changed, string[] attributes)
        {
            m_NotificationId = notificationId;
            m_Changed = changed;
            m_Attributes = attributes;
        }

        public IEnumerable<ObjectId> GetChangedObjects(Notification.NotificationId notificationId)
        {
            return notificationId == m_NotificationId ? new[] { m_Changed } : new ObjectId[0];
        }

        public Notification.IObjectChanges GetObjectChanges(object id)
        {
            return StandInProxy.Create<Notification.IObjectChanges>(new StandInObjectChanges(Equals(id, m_Changed) ? m_Attributes : new string[0]));
        }
    }

    public sealed partial class StandInObjectChanges
    {
        private readonly string[] m_Attributes;

        public StandInObjectChanges(string[] attributes) { m_Attributes = attributes; }

        public bool IsAttributesChanged { get { return m_Attributes.Length > 0; } }

        public IEnumerable<Notification.IAttributeChange> GetChangedAttributes()
        {
            return m_Attributes.Select(a => StandInProxy.Create<Notification.IAttributeChange>(new StandInAttributeChange { AttributeName = a })).ToList();
        }
    }

    public sealed partial class StandInAttributeChange
    {
        public string AttributeName { get; set; }
    }

    /// <summary>A parsed object query with its parameters.</summary>
    public sealed partial class StandInQuery
    {
        private static readonly Regex s_Form = new Regex(@"\bFROM\s+((?<derived>DERIVED)\((?<type>[\w.]+)\)|TYPES\((?<type>[\w.]+)(\s*,\s*(?<type>[\w.]+))*\)|(?<type>[\w.]+))\s+(?<alias>\w+)\s*(WHERE\s+(?<where>.*?)\s*)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex s_Condition = new Regex(@"^(?<alias>\w+)\.(?<set>\w+)\.(?<property>\w+)\s*=\s*(\$(?<parameter>\w+)|Enum\(\w+\.(?<member>\w+)\)|(?<number>-?\d+))$", RegexOptions.Singleline);
        private static readonly Regex s_Like = new Regex(@"^LIKE\((?<alias>\w+)\.(?<set>\w+)\.(?<property>\w+)\s*,\s*'(?<pattern>(?:[^'\\]|\\.)*)'\s*,\s*(?<case>true|false)\)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        /// <summary>The LIKE conditions: attribute set, property and the pattern its text must match (% any text, _ one character, \ takes the next one as it is; case-sensitive when asked).</summary>
        private readonly List<Tuple<string, string, Regex>> m_Likes = new List<Tuple<string, string, Regex>>();
        /// <summary>The full names the query's type may stand for: as written, or under one of the namespaces the query uses.</summary>
        private readonly HashSet<string> m_TypeNames = new HashSet<string>();
        private readonly Dictionary<string, StandInQueryParameter> m_Parameters = new Dictionary<string, StandInQueryParameter>();
        /// <summary>The WHERE conditions: attribute set, property, and the parameter (a whole number's: its value as a long) or the enum member's name the value must equal.</summary>
        private readonly List<Tuple<string, string, StandInQueryParameter, string>> m_Conditions = new List<Tuple<string, string, StandInQueryParameter, string>>();

        /// <summary>Whether objects of types derived from the query's type are results too.</summary>
        private readonly bool m_Derived;

        private StandInQuery(Match form, string query)
        {
            TypeName = form.Groups["type"].Value;
            m_Derived = form.Groups["derived"].Success;
            foreach (Capture type in form.Groups["type"].Captures)
            {
                m_TypeNames.Add(type.Value);
                foreach (Match usingNamespace in Regex.Matches(query, @"\bUSING\s+(?<namespace>[\w.]+)", RegexOptions.IgnoreCase)) m_TypeNames.Add(usingNamespace.Groups["namespace"].Value + "." + type.Value);
            }
            if (!form.Groups["where"].Success) return;
            foreach (string text in Regex.Split(form.Groups["where"].Value, @"\s+AND\s+", RegexOptions.IgnoreCase))
            {
                Match like = s_Like.Match(text.Trim());
                if (like.Success && like.Groups["alias"].Value == form.Groups["alias"].Value)
                {
                    string pattern = Regex.Replace(like.Groups["pattern"].Value, @"\\(.)|%|_|[^\\%_]+", m => m.Groups[1].Success ? Regex.Escape(m.Groups[1].Value) : m.Value == "%" ? ".*" : m.Value == "_" ? "." : Regex.Escape(m.Value));
                    m_Likes.Add(Tuple.Create(like.Groups["set"].Value, like.Groups["property"].Value, new Regex("^" + pattern + "$", RegexOptions.Singleline | (like.Groups["case"].Value.ToLowerInvariant() == "true" ? RegexOptions.None : RegexOptions.IgnoreCase))));
                    continue;
                }
                Match condition = s_Condition.Match(text.Trim());
                if (!condition.Success || condition.Groups["alias"].Value != form.Groups["alias"].Value) throw new NotSupportedException("The host stand-in does not run the condition " + text);
                StandInQueryParameter parameter = null;
                if (condition.Groups["parameter"].Success) m_Parameters[condition.Groups["parameter"].Value] = parameter = new StandInQueryParameter();
                if (condition.Groups["number"].Success) parameter = new StandInQueryParameter { Value = long.Parse(condition.Groups["number"].Value, System.Globalization.CultureInfo.InvariantCulture) };
                m_Conditions.Add(Tuple.Create(condition.Groups["set"].Value, condition.Groups["property"].Value, parameter, condition.Groups["member"].Value));
            }
        }

        public static IQueryExpression Create(string text)
        {
            Match form = s_Form.Match(text ?? string.Empty);
            if (!form.Success) throw new NotSupportedException("The host stand-in does not run the query " + text);
            var query = new StandInQuery(form, text);
            return StandInProxy.Create<IQueryExpression>(query);
        }

        public string TypeName { get; private set; }

        public IQueryParameterCollection Parameters { get { return StandInProxy.Create<IQueryParameterCollection>(this); } }

        public object get_Item(string name)
        {
            StandInQueryParameter parameter;
            if (!m_Parameters.TryGetValue(name, out parameter)) throw new ArgumentException("The query has no parameter " + name);
            return parameter;
        }

        /// <summary>Whether an object of the store is a result: of the type, with each condition's attribute equal to its parameter's value or enum member.</summary>
        internal bool Matches(StandInCoreObject obj)
        {
            if (obj.IsDeleted || !(m_Derived ? m_TypeNames.Any(t => StandInCoreContext.IsDerivedFrom(obj.TypeName, t)) : m_TypeNames.Contains(obj.TypeName))) return false;
            foreach (var like in m_Likes)
            {
                object text = like.Item1 == "ICoreAttributes" && like.Item2 == "Name" ? obj.Proxy.GetName() : Value(obj, like.Item1, like.Item2);
                if (text == null || !like.Item3.IsMatch(text.ToString())) return false;
            }
            foreach (var condition in m_Conditions)
            {
                object value = Value(obj, condition.Item1, condition.Item2);
                if (condition.Item3 != null ? !Equals(value, condition.Item3.Value) : value == null || !value.GetType().IsEnum || value.ToString() != condition.Item4) return false;
            }
            return true;
        }
    }

    public sealed partial class StandInQuery
    {
        /// <summary>The value of an attribute (by set and property name) of an object of the store; null when it has none.</summary>
        private static object Value(StandInCoreObject obj, string setName, string property)
        {
            Type setType = obj.SetTypes.Concat(ModelRegistry.AttributeSetFactories.Keys).FirstOrDefault(t => t.Name == setName);
            object set = setType == null ? null : obj.GetAttributeSet(setType, true);
            return set == null ? null : setType.GetProperty(property)?.GetValue(set, null);
        }
    }

    public sealed partial class StandInQueryParameter
    {
        public object Value { get; set; }
    }

    public sealed partial class StandInCoreContext
    {
        /// <summary>Checks that the store can run the query (queries are made by the store, so they can).</summary>
        public void PrepareQuery(IQueryExpression query)
        {
            if (!(StandInProxy.TargetOf(query) is StandInQuery)) throw new NotSupportedException("Not a query of the host stand-in");
        }

        /// <summary>The objects of the store (with those of its library types' contexts) that the query selects.</summary>
        public ICoreObjectCollection GetCoreObjectCollection(IQueryExpression query, object flags)
        {
            var q = (StandInQuery)StandInProxy.TargetOf(query);
            return StandInCoreObjectCollection.Create(Objects.Concat(TypeContexts.SelectMany(c => c.Objects)).Where(q.Matches).Select(o => o.Proxy).ToList());
        }

        /// <summary>The objects the query selects, without the query serializer's exceptions (the stand-in store raises none).</summary>
        public ICoreObjectCollection GetCoreObjectCollectionWithoutQuerySerializerException(IQueryExpression query, object flags) { return GetCoreObjectCollection(query, flags); }
    }
}
