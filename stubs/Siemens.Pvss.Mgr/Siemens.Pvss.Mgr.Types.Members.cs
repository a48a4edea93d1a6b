// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Pvss.Mgr.Types
{
    public partial class PvssMgrException
    {
    }
    public partial class ContextOperation
    {
        public dynamic verifySignature(params object[] a) { return null; }
    }
    public partial class InvTraceTrace
    {
        public dynamic m_SessionName;
    }
    public partial class InvSrvCacheCompleteMaster
    {
        public dynamic m_ArrDpVariant;
        public dynamic m_ArrFunction;
        public dynamic m_CachePart;
    }
    public partial class InvTraceTrace
    {
        public dynamic m_Text;
    }
    public partial class InvTraceMark
    {
        public dynamic m_Text;
    }
}
