// Stand-in: enumerations of the manager framework (request interfaces, triggers, trace priorities).
namespace Siemens.Pvss.Mgr.Types
{
    public enum eInvInterface
    {
        IMngrInjectNoIfc, IMngrInitDesktop, IMngrTerminateDesktop, IMngrInitWeb, IMngrReinitWeb, IMngrTerminateWeb, IMngrTriggerInternals, IMngrSetRunningEvent, IMngrSetEtmTraceLevel,
        ITraceTrace, ITraceMark,
        ICnsResolveViews, ICnsPersist, ICnsResolveNodes, ICnsObserve, ICnsSetFilter,
        ICacheCompleteMaster,
        IDp2ReadAttributes, IDp2ReadProperties1, IDp2ReadRuntimeProperties, IDp2WriteProperties, IDp2WriteAttributes, IDp2CopyDp, IDp2ResolveGlobalDps, IDp2Cov, IDp2CovRemove,
        IDpResolveDp, IDpImport, IDpReadPeriod, IDpReadTag, IDpReadTagCnsUpwards, IDpReadCnsUpwards, IDpCov, IDpCovQuery, IDpManip, IDpCovRemove,
        ITreeGetChilds,
        IFuncRead, IFuncGetProperties, IFuncWrite, IFuncDelete,
        IAlertCov,
        IAuthGetUserId, IAuthIsUserEnabled, IAuthCheckContext,
    }
    public enum eCachePart { Basic, Complete }
}
namespace Siemens.Pvss.Mgr.Mngr
{
    public enum eMngrType { EventManager, DataManager, DistributionManager }
    public enum eTrigger { UnitTest, AlarmCheckHistoricalDevices, AlarmCheckCNS, CheckTypeFunction, CheckSemanticFunction, CheckConsistency, FixBeforeDplExport, ReportFunction, ReportCustomization, ReportSessConnSub, CheckMissingDirty }
    [System.Flags] public enum eInitCache { None = 0, Basic = 1 }
}
namespace Siemens.Pvss.Mgr.Trace
{
    public enum ePrio { ERROR, Severe, _warning, P3_LVL_INF }
}
