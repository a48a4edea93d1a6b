// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Pvss.Mgr.Auth
{
    public partial class InvSrvAuthIsUserEnabled
    {
        public dynamic m_UserId;
    }
    public partial class InvSrvAuthCheckContext
    {
        public dynamic m_ContextToCheck;
    }
}
