// Stand-in (part 014): the common services of the project an object belongs to, and the business logic objects it carries, as the host hands them to a core object.
using System.Linq;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>A common service of the object's working context.</summary>
        public T GetCommonService<T>() { return GetWorkingContext().GetCommonService<T>(); }

        /// <summary>Set by the host on the objects it reads from a PLC device (the online target); their children are online too.</summary>
        public bool ReadFromDevice { get; set; }

        /// <summary>Whether the object belongs to a PLC device rather than to the offline project.</summary>
        public bool IsOnlineObject()
        {
            for (StandInCoreObject obj = this; obj != null; obj = (StandInCoreObject)StandInProxy.TargetOf(obj.m_Parent))
            {
                if (obj.ReadFromDevice) return true;
            }
            return false;
        }

        /// <summary>The type ids the host's model counts as software units.</summary>
        public static readonly System.Collections.Generic.HashSet<int> UnitTypeIds = new System.Collections.Generic.HashSet<int>();

        /// <summary>Whether the object lies below a software unit.</summary>
        public bool IsInsideUnit()
        {
            for (var obj = (StandInCoreObject)StandInProxy.TargetOf(m_Parent); obj != null; obj = (StandInCoreObject)StandInProxy.TargetOf(obj.m_Parent))
            {
                if (UnitTypeIds.Contains(obj.m_TypeId.Value)) return true;
            }
            return false;
        }

        /// <summary>Whether the object is a controller target (PLC or PLC device).</summary>
        public bool IsControllerTarget() { return ControllerTargetTypeIds.Contains(m_TypeId.Value); }

        /// <summary>Objects are deleted at once; none is in the middle of being deleted.</summary>
        public bool IsDeleting { get { return false; } }

        /// <summary>The core attributes (subtype, comment...) of the object.</summary>
        public ICoreAttributes GetCoreAttributes() { return (ICoreAttributes)GetAttributeSet(typeof(ICoreAttributes), true); }

        /// <summary>The property of that name from the object's property container (null when it has none).</summary>
        public Siemens.Automation.Basics.DataBinding.IPropertyAdapter TryGetPropertyAdapter(string name)
        {
            var properties = (Siemens.Automation.Basics.DataBinding.IPropertyContainer)GetService(typeof(Siemens.Automation.Basics.DataBinding.IPropertyContainer));
            return properties[name];
        }

        /// <summary>The DLC of that id from the object's working context (default when none is registered under it).</summary>
        public T TryLoadDlc<T>(string id)
        {
            Siemens.Automation.Basics.IWorkingContext workingContext = GetWorkingContext();
            return workingContext != null && workingContext.DlcManager.Load(id) is T dlc ? dlc : default(T);
        }

        /// <summary>The DLC of that id from the object's working context.</summary>
        public T LoadDlc<T>(string id) { return (T)GetWorkingContext().DlcManager.Load(id); }

        /// <summary>Raised when the object is deleted (the stand-in store deletes at once).</summary>
        public event System.EventHandler<Siemens.Automation.ObjectFrame.Events.CoreObjectEventArgs> ObjectDeletedEvent;

        /// <summary>A service of the object (its property container...) by type.</summary>
        public T GetService<T>() { return (T)GetService(typeof(T)); }

        /// <summary>The subtype in the object's core attributes (empty when it has none).</summary>
        public string GetCoreSubtype()
        {
            var attributes = (ICoreAttributes)GetAttributeSet(typeof(ICoreAttributes), false);
            return attributes == null ? string.Empty : (string)attributes.Subtype ?? string.Empty;
        }

        /// <summary>The browsable type of the object: its model type, refined by its subtype (e.g. a folder's kind).</summary>
        public Siemens.Automation.Basics.Browsing.IBrowsableTypeInfo GetBrowsableType()
        {
            var attributes = (ICoreAttributes)GetAttributeSet(typeof(ICoreAttributes), false);
            string subtype = attributes == null ? null : attributes.Subtype as string;
            return StandInProxy.Create<Siemens.Automation.Basics.Browsing.IBrowsableTypeInfo>(new StandInBrowsableTypeInfo(TypeName, subtype));
        }

        /// <summary>The business logic object of the object that is a T.</summary>
        public T GetLogicObject<T>() { return BusinessLogic.Values.OfType<T>().FirstOrDefault(); }

        /// <summary>The unit service of a software unit object: its unit business logic (none for another object).</summary>
        public T GetUnitService<T>() { return GetLogicObject<T>(); }
    }

    /// <summary>The browsable type of an object: its name (its model type's, refined by a subtype), and the types it is a kind of.</summary>
    public sealed class StandInBrowsableTypeInfo
    {
        private readonly string m_ModelType;

        public StandInBrowsableTypeInfo(string modelType, string subtype)
        {
            m_ModelType = modelType;
            TypeName = string.IsNullOrEmpty(subtype) ? modelType : modelType + "." + subtype;
        }

        public string TypeName { get; private set; }

        /// <summary>A subtype's model type; a model type's declared base types.</summary>
        public Siemens.Automation.Basics.Browsing.IBrowsableTypeInfo[] GetBaseTypes()
        {
            string[] names = TypeName != m_ModelType ? new[] { m_ModelType } : StandInCoreContext.BaseTypeNamesOf(m_ModelType);
            return names.Select(name => StandInProxy.Create<Siemens.Automation.Basics.Browsing.IBrowsableTypeInfo>(new StandInBrowsableTypeInfo(name, null))).ToArray();
        }

        /// <summary>The property that holds an object's name.</summary>
        public string GetNameOfNameAttribute() { return "Name"; }
    }
}
