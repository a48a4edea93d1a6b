// Stand-in for the sibling ident manager's consistency logic and its factory DLC ("PlcLanguages.IdentManager.IMCheckConsistencyLogicFactory"): the stand-in ident manager holds a block's declared members and the accesses referring to them, so the checks of other ident kinds (global, simple and address accesses, instructions, link collections, storage data) find none of them.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.IdentManager.DOL;
using Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;

namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.Consistency
{
    /// <summary>Creates the consistency logic of an ident manager.</summary>
    public sealed class StandInIMCheckConsistencyLogicFactory : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, IIMCheckConsistencyLogicFactory
    {
        public IIMCheckConsistencyLogic CreateIMCheckConsistencyLogic(object baseLogger, IIdentManager identManager) { return new StandInIMCheckConsistencyLogic(identManager); }

        public dynamic CreateImGlobalCheckConsistencyLogic(object baseLogger, ICorePersistence corePersistence, ICoreContext coreContext) { return new StandInImGlobalCheckConsistencyLogic(); }
    }

    /// <summary>The model-wide ident check: the stand-in model keeps no ident containers apart from the blocks' ident managers.</summary>
    public sealed class StandInImGlobalCheckConsistencyLogic
    {
        public bool CheckAndRepairModelConsistency(bool repair) { return true; }
    }

    /// <summary>The outcome of a check that reports it as its result.</summary>
    public sealed class StandInCheckResult
    {
        public StandInCheckResult(bool result) { Result = result; }
        public bool Result { get; private set; }
    }

    /// <summary>The consistency logic of one ident manager.</summary>
    public sealed class StandInIMCheckConsistencyLogic : IIMCheckConsistencyLogic
    {
        private readonly IIdentManager m_IdentManager;

        public StandInIMCheckConsistencyLogic(IIdentManager identManager) { m_IdentManager = identManager; }

        private IEnumerable<IIdent> Idents { get { return m_IdentManager.GetIdentsByType(typeof(IIdent), true, DOLExternal.Workflow.IdentSearchMode.All).Cast<IIdent>(); } }

        /// <summary>One check result per ident, by its reference id.</summary>
        public IDictionary<int, IdentCheckResult> PrepareConsistencyCheck_CheckIdents() { return Idents.ToDictionary(i => i.RefId, i => new IdentCheckResult()); }

        /// <summary>The object the ident manager belongs to must still exist.</summary>
        public bool CheckMissingExternalObject(object contextObject) { var coreObject = contextObject as ICoreObject; return coreObject != null && !coreObject.IsDeleted; }

        /// <summary>A block has its interface info ident once at most; the stand-in keeps none apart from its members.</summary>
        public dynamic CheckAndRepairMultipleBlockInterfaceInfoIdents(IDictionary<int, IdentCheckResult> arg0, bool arg1) { return new StandInCheckResult(true); }

        public bool CheckAndRepairMissingDataTypeBlockLink(object identManager, bool arg1) { return true; }
        public bool CheckAndRepairGlobalAccessData(IDictionary<int, IdentCheckResult> indexedCheckResult, bool repair, object dBAccessWithoutPosition) { return true; }
        public dynamic CheckAndRepairGlobalAccessWrongOffset(IDictionary<int, IdentCheckResult> indexedCheckResult, bool repair) { return true; }
        public dynamic CheckAndRepairInterfaceAccessData(IDictionary<int, IdentCheckResult> indexedCheckResult, bool repair) { return true; }
        public dynamic CheckRepairParentSpecificStatement(IDictionary<int, IdentCheckResult> indexedCheckResult, bool repair) { return true; }
        public dynamic CheckAndRepairDBBlockIdentState(IIdentManager identManager, bool repair) { return true; }
        public dynamic CheckAufDBBlockNotExistingDataTypeReference(IIdentManager identManager) { return true; }
        public dynamic CheckRepairAccessedArea(IDictionary<int, IdentCheckResult> indexedCheckResult, bool repair) { return true; }
        public dynamic CheckAndRepairWelratorStorageData(bool repair) { return true; }
        public bool CheckAndRepairXRefLocations(bool repair) { return true; }
        public bool CheckAndRepairGlobalAccessDepDbRelation(IIdentManager identManager, bool repair) { return true; }
        public bool CheckAndRepairSimpleAccessData(bool repair, bool arg1) { return true; }
        public bool CheckAndRepairSimpleAccessAddressData(bool repair) { return true; }
        public bool CheckFixedIndexLinkCollections(bool arg0) { return true; }
        public bool CheckFILCMeta(bool repair) { return true; }
        public bool CheckAndRepairTemplateValuesOfInstruction(IIdentManager identManager, bool repair) { return true; }
        public bool CheckAndRepairAddressConstantValue(bool repair, bool arg1) { return true; }
        public bool CheckRepairUCTypeOperands(bool repair) { return true; }
    }
}
