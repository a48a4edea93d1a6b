// Stand-in delegates of the engineering host framework that part 011 uses.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public delegate void OamChangeDelegate<TSender, TArgs>(TSender sender, TArgs e);
}

namespace Siemens.Automation.OMSPlus.Managed
{
    public partial class ClientSession
    {
        public delegate void GetVariableRemoteCBHandler(object callbackData, Rid rid, Aid aid, Value retValue);
    }
}
