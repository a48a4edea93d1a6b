// Stand-in: the manager framework's system lookup (the own system and the systems online); one system here.
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr
{
    public partial class SystemLookup
    {
        public static DpIdentifier OwnSystem = new DpIdentifier(1u, "System1:");
        public static DpIdentifier[] AllSystemsOnline { get { return new[] { OwnSystem }; } }
    }
}
