// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Pvss.Mgr.Alert
{
    public partial class InvSrvAlertCov
    {
        public dynamic ContCall;
    }
}
