/*
 * Shared base for the supervision-container consistency DLCs. The constructor sets the component
 * identifier and short id. GetProDiagSplConsistencyAdapter loads the adapter by name through the
 * working context's DlcManager. IsCoreObjectSupervisionContainer recognises the two container
 * types that derived classes accept.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.ProDiagSv.DOLInternal.Consistency;
using Siemens.Welrator.Lang.Model.ProDiag;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.ProDiag
{
    /// <summary>
    /// Abstract base class of the ProDiag consistency classes
    /// </summary>
    public abstract class ProDiagConsistencyBase : BaseConsistencyProviderDlc
    {
        private const string c_ComponentIdentifier = "PRODIAG";
        private const string c_ComponentShortId = "PD";

        protected ProDiagConsistencyBase()
        {
            ComponentIdentifier = c_ComponentIdentifier;
            ComponentShortId = c_ComponentShortId;
        }

        /// <summary>
        /// Loads the adapter on every call and keeps nothing between calls.
        /// </summary>
        protected IProDiagSplConsistencyAdapter GetProDiagSplConsistencyAdapter()
        {
            return (IProDiagSplConsistencyAdapter)WorkingContext.DlcManager
                .Load("ProDiagSv.ProDiagSplConsistencyAdapter");
        }

        /// <summary>
        /// True for either a plain or a block-instance supervision container. Any other type gives
        /// false.
        /// </summary>
        protected bool IsCoreObjectSupervisionContainer(ICoreObject coreObject)
        {
            return coreObject.IsTypeOf(SupervisionContainerData.FullName)
                || coreObject.IsTypeOf(BlockInstSupervisionContainerData.FullName);
        }
    }
}
