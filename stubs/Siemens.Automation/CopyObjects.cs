// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): the store's copy of objects into a parent, with the copy actions registered for an object run on its copy and the copy hooks of the working context's DLCs called with each copy; a block's block logic and its IEC PL expando data.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreContext
    {
        /// <summary>The copy actions registered (by the block service) for the objects a copy takes: each is run with the original and its copy.</summary>
        public static readonly List<KeyValuePair<ICoreObject, Action<ICoreObject, ICoreObject>>> CopyActions = new List<KeyValuePair<ICoreObject, Action<ICoreObject, ICoreObject>>>();

        /// <summary>Copies the objects below the parent (in the parent's store); the copy actions registered for an original run on its copy.</summary>
        public ICoreObject[] CopyObjects(object objects, ICoreObject parent)
        {
            var target = (StandInCoreObject)StandInProxy.TargetOf(parent);
            return ((IEnumerable<object>)objects).Cast<ICoreObject>().Select(original =>
            {
                ICoreObject copy = target.CopyObject(original);
                foreach (var action in CopyActions.Where(a => Equals(StandInProxy.TargetOf(a.Key), StandInProxy.TargetOf(original))).ToList()) action.Value(original, copy);
                return copy;
            }).ToArray();
        }

        /// <summary>The interface of the DLCs the store calls with each copy (OnCopy(action, source, target, copy context)), as they are registered.</summary>
        private const string CopyHook = "Siemens.Welrator.PlcLanguages.Utilities.ICopyHook";

        /// <summary>Tells the DLCs of the working context that hook into copies of a copy made in this context below the parent.</summary>
        internal void CallCopyHooks(ICoreObject original, ICoreObject copy, ICoreObject parent)
        {
            if (m_WorkingContext == null) return;
            var filter = new Siemens.Automation.DomainObject.DlcLoadFilter { InterfaceIds = new[] { CopyHook } };
            foreach (var registration in m_WorkingContext.DlcManager.FindDlcMetaInfos(filter).ToList())
            {
                object hook = m_WorkingContext.DlcManager.Load(registration.ServiceId);
                hook.GetType().GetInterfaces().First(i => i.FullName == CopyHook).GetMethod("OnCopy")
                    .Invoke(hook, new object[] { null, original, copy, StandInProxy.Create<Extensions.ICopyContext>(new StandInCopyContext { TargetParent = parent }) });
            }
        }
    }

    /// <summary>What the store tells a copy hook of the copy: the parent it copies into.</summary>
    public sealed partial class StandInCopyContext
    {
        public object TargetParent { get; set; }
    }

    public sealed partial class StandInCoreObject
    {
        /// <summary>The object's block logic when it is a T, else null.</summary>
        public T TryGetBlockBL<T>()
        {
            return BusinessLogic.Values.FirstOrDefault() is T logic ? logic : default(T);
        }

        /// <summary>The object's IEC PL expando data: its expando information attribute set of the block model.</summary>
        public object GetIECPLExpandoData()
        {
            return GetAttributeSet(ModelRegistry.AttributeSetFactories.Keys.First(t => t.FullName == "Siemens.Welrator.Lang.Model.Blocks.IExpandoInformationData"), true);
        }
    }

    public sealed partial class StandInCompileUnits
    {
        /// <summary>Inserts an empty compile unit (network) of the language at the index.</summary>
        public void InsertNewCompileUnitAt(int index, object language)
        {
            Insert(index, new StandInNewCompileUnit { Xml = "", ProgrammingLanguage = language });
        }
    }

    /// <summary>A compile unit (network) of a block: its content as XML and its programming language.</summary>
    public sealed partial class StandInNewCompileUnit
    {
        public string Xml { get; set; }
        public object ProgrammingLanguage { get; set; }
    }
}
