// Stand-in: the manager framework's view of the engine (the entry points the facade calls).
using Siemens.Pvss.Mgr.Types;

namespace Siemens.Pvss.Mgr
{
    public partial interface IPvssMgrEngine
    {
        bool pmeMorePvssRequestAllowed();
        void pmeWcfSessionAdd(System.Guid gW);
        void pmeWcfSessionRemove(System.Guid gW, bool countSession);
        void pmeBlInitDesktop(IInv iInv);
        string pmeBlResourceInit(string cmdlineArgument, ref string cmdLineArgsTrace);
        void pmeBlWithoutOcs(eInvInterface e1, IInv iInv);
        void pmeBl(eInvInterface e1, IInv iInv);
    }
}
