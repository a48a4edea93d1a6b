// Stand-in (part 014): the host's property container of an object also shows the properties that the generic property adapter
// providers (DLCs of the object's working context, found by their interface) give the object.
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainObject;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInPropertyContainer
    {
        /// <summary>The properties being asked of the providers (a provider that asks the same container again gets none).</summary>
        [System.ThreadStatic]
        private static HashSet<string> s_Asking;

        private IPropertyAdapter FromGenericProviders(string name)
        {
            IWorkingContext workingContext = m_CoreObject.GetWorkingContext();
            string key = m_CoreObject.GetHashCode() + ":" + name;
            if (workingContext == null || !(s_Asking ?? (s_Asking = new HashSet<string>())).Add(key))
                return null;
            try
            {
                var filter = new DlcLoadFilter { InterfaceIds = new List<string> { typeof(IGenericPropertyAdapterProvider).FullName } };
                foreach (IDlcMetaInfo info in workingContext.DlcManager.FindDlcMetaInfos(filter))
                {
                    IPropertyAdapter adapter = (workingContext.DlcManager.Load(info.ServiceId) as IGenericPropertyAdapterProvider)?.GetPropertyAdapter(name, m_CoreObject);
                    if (adapter != null)
                        return adapter;
                }
                return null;
            }
            finally
            {
                s_Asking.Remove(key);
            }
        }
    }
}
