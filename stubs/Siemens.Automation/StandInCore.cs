// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): what 015's PLC library jobs call on the host's core objects: the controller target above an object, business logic made by its factory DLC, flush flags written on save, the environment kind of a context.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.CommonServices.Library.Core.Communication;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreContext
    {
        /// <summary>The kind of environment the objects live in (project, library...), as the host's model names it.</summary>
        public object EnvironmentType { get; set; }

        public bool IsReadOnly { get { return false; } }

        /// <summary>Saving: every business logic whose object raised its flush flag writes its pending content.</summary>
        public void Save()
        {
            foreach (StandInCoreObject obj in Objects.Where(o => o.FlushFlags.Count > 0).ToList())
            {
                foreach (int cookie in obj.FlushFlags.ToList())
                {
                    object logic;
                    if (obj.BusinessLogic.TryGetValue(cookie, out logic) && logic is IFlushHook) ((IFlushHook)logic).Flush(obj.Proxy, false);
                }
                obj.FlushFlags.Clear();
            }
        }
    }

    public sealed partial class StandInCoreObject
    {
        /// <summary>The type ids the host's model counts as controller targets (PLCs).</summary>
        public static readonly HashSet<int> ControllerTargetTypeIds = new HashSet<int>();

        internal readonly HashSet<int> FlushFlags = new HashSet<int>();
        private readonly Dictionary<string, int> m_FactoryCookies = new Dictionary<string, int>();

        public bool IsTRef { get; set; }

        /// <summary>The controller target the object belongs to: itself or the nearest parent that is one.</summary>
        public ICoreObject GetTarget()
        {
            for (StandInCoreObject obj = this; obj != null; obj = (StandInCoreObject)StandInProxy.TargetOf(obj.m_Parent))
            {
                if (ControllerTargetTypeIds.Contains(obj.m_TypeId.Value)) return obj.Proxy;
            }
            return null;
        }

        public IWorkingContext GetWorkingContext() { return m_Context.WorkingContext; }

        /// <summary>The store of the project the object lives in, as the project's working context serves it.</summary>
        public ICorePersistence Persistence { get { return m_Context.WorkingContext?.GetCorePersistence(); } }

        public void SetFlushFlag(int serviceCookie) { FlushFlags.Add(serviceCookie); }

        /// <summary>Set by the host on the targets it reads from a memory card in a card reader (rather than from the project or a PLC).</summary>
        public bool ReadFromCardReader { get; set; }

        public bool IsCardReaderTarget() { return ReadFromCardReader; }

        /// <summary>The system folder of a PLC a library part goes to, as the part states it (its expando "SystemBlockFolderName"; none when it states none).</summary>
        public string GetSystemBlockFolderName() { return GetExpandoAttribute<string>("SystemBlockFolderName"); }

        /// <summary>The object of that name among those the object links to by the relation.</summary>
        public ICoreObject FindByName(object relation, string name) { return EnumerateLinkedObjects(relation, false).FirstOrDefault(o => o.GetName() == name); }

        /// <summary>The objects the object links to by the relation.</summary>
        public IEnumerable<ICoreObject> EnumerateLinkedObjects(object relation) { return EnumerateLinkedObjects(relation, false); }

        public IEnumerable<ICoreObject> EnumerateLinkedObjects(object relation, bool arg1) { return GetLinkedObjects(relation, GetLinkedObjectsFlags.LookInForwardLinks).Cast<ICoreObject>().ToList(); }

        /// <summary>The business logic of the object made by the factory DLC of that name, made once and kept under its cookie.</summary>
        public IBusinessLogicObject GetBusinessLogic(string factoryName)
        {
            int cookie;
            if (!m_FactoryCookies.TryGetValue(factoryName, out cookie))
            {
                var factory = (IBusinessLogicObjectFactory)GetWorkingContext().DlcManager.Load(factoryName);
                if (factory == null) return null; // the host has no such factory
                cookie = BusinessLogic.Count == 0 ? 1 : BusinessLogic.Keys.Max() + 1;
                m_FactoryCookies[factoryName] = cookie;
                BusinessLogic[cookie] = factory.CreateBusinessLogicObject(Proxy, cookie);
            }
            object logic;
            return BusinessLogic.TryGetValue(cookie, out logic) ? (IBusinessLogicObject)logic : null;
        }
    }

    public sealed partial class StandInCoreContext
    {
        public IWorkingContext WorkingContext { get { return m_WorkingContext; } }
    }
}

namespace Siemens.Automation.CommonServices.Library.Core.Communication
{
    /// <summary>Business logic that keeps content in memory and writes it into its object when the host saves.</summary>
    public partial interface IFlushHook
    {
        Siemens.Automation.ProjectManager.FlushAction Flush(Siemens.Automation.ObjectFrame.ICoreObject target, bool flushAll);
    }
}

namespace Siemens.Automation.CommonServices
{
    public sealed partial class StandInFeedbackService
    {
        /// <summary>The object that shows message boxes (none while a library closes silently).</summary>
        public object MessageBoxObject { get; set; }

        private sealed partial class Context
        {
            /// <summary>A message logged directly with its class and text (kept under the class, the text as its id).</summary>
            public IMessageCell LogDirect(object messageClass, int arg1, int arg2, Siemens.Automation.Basics.MultiLanguageString message, object arg4, bool arg5, object gotoNavigator)
            {
                return m_Service.Add(Convert.ToString(messageClass), Convert.ToString(message), DisplayStrategy.AutoShow);
            }
        }
    }

    public sealed partial class StandInMessage
    {
        /// <summary>A message logged delayed is shown now, as the strategy says.</summary>
        public void FlushDelayed(object feedbackContext, DisplayStrategy strategy) { Strategy = strategy; }
    }
}
