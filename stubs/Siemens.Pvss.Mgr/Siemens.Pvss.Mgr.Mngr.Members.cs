// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Pvss.Mgr.Mngr
{
    public partial class InvSrvMngrInitDesktop
    {
        public dynamic m_DoSetUserId;
        public dynamic m_EncryptionIv;
        public dynamic m_EncryptionKey;
        public dynamic m_EncryptionKeyIv;
        public dynamic m_IncludeCcomStackServer;
        public dynamic m_InitCache;
        public dynamic m_ManagerInfo;
        public dynamic prepareFileTracing(params object[] a) { return null; }
        public dynamic stopFileTracing(params object[] a) { return null; }
    }
    public partial class InvSrvMngrTriggerInternals
    {
        public dynamic m_Progress;
        public dynamic m_TriggerArg;
    }
    public partial class InvBaseSetEtmTraceLevel
    {
        public dynamic m_Level;
    }
    public partial class LanguageDef
    {
    }
    public partial class ManagerInfo
    {
    }
    public partial class InvSrvMngrInitWeb
    {
        public dynamic m_BlockedFacadeThreadsAfterSec;
        public dynamic m_GuidSession;
        public dynamic m_IncludeForLicenceCounting;
        public dynamic m_MaxEnqueuedTracesWhenCcomDown;
    }
    public partial class InvBaseReinitWeb
    {
        public dynamic m_Sessions;
    }
    public partial class InvSrvMngrTerminateWeb
    {
    }
    public partial class LanguageDef
    {
    }
}
