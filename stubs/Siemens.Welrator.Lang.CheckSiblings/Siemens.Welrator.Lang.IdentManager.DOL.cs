// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOL): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOL
{
    public partial interface IIMCheckConsistencyLogic
    {
        bool CheckAndRepairMissingDataTypeBlockLink(object identManager, bool arg1);
        dynamic CheckAndRepairMultipleBlockInterfaceInfoIdents(global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces.IdentCheckResult> arg0, bool arg1);
        global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces.IdentCheckResult> PrepareConsistencyCheck_CheckIdents();
        bool CheckAndRepairGlobalAccessData(global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces.IdentCheckResult> indexedCheckResult, bool repair, object dBAccessWithoutPosition);
        dynamic CheckAndRepairGlobalAccessWrongOffset(global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces.IdentCheckResult> indexedCheckResult, bool repair);
        dynamic CheckAndRepairInterfaceAccessData(global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces.IdentCheckResult> indexedCheckResult, bool repair);
        dynamic CheckRepairParentSpecificStatement(global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces.IdentCheckResult> indexedCheckResult, bool repair);
        dynamic CheckAndRepairDBBlockIdentState(global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager, bool repair);
        dynamic CheckAufDBBlockNotExistingDataTypeReference(global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager);
        dynamic CheckRepairAccessedArea(global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces.IdentCheckResult> indexedCheckResult, bool repair);
        dynamic CheckAndRepairWelratorStorageData(bool repair);
        bool CheckAndRepairXRefLocations(bool repair);
        bool CheckAndRepairGlobalAccessDepDbRelation(global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager, bool repair);
        bool CheckAndRepairSimpleAccessData(bool repair, bool arg1);
        bool CheckAndRepairSimpleAccessAddressData(bool repair);
        bool CheckFixedIndexLinkCollections(bool arg0);
        bool CheckFILCMeta(bool repair);
        bool CheckAndRepairTemplateValuesOfInstruction(global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager, bool repair);
        bool CheckMissingExternalObject(object contextObject);
        bool CheckAndRepairAddressConstantValue(bool repair, bool arg1);
        bool CheckRepairUCTypeOperands(bool repair);
    }

}
