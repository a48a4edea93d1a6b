// Stand-in: nested types of the manager framework's requests and manager info.
namespace Siemens.Pvss.Mgr.Cns
{
    public partial class InvSrvCnsResolveNodes
    {
        public enum eKind { ByDpId, ByDpIds, ByPattern, ByAliasPattern, ByData }
    }
}
namespace Siemens.Pvss.Mgr.Mngr
{
    public partial class ManagerInfo
    {
        public partial class ProjectInfo
        {
            public object[] m_Args;
            public ProjectInfo(params object[] args) { m_Args = args; Path = args.Length > 0 ? args[0] as string : null; }
            public string Path;
            public string Name;
            public System.Collections.Generic.List<string> Paths = new System.Collections.Generic.List<string>();
            public int m_PmonPort;
            public int m_CcomMngrId;
            public int CountLangs = 2;
        }
        public static partial class OnInit
        {
            public static string DotNetMngrDp = "_GMS_ClientCounting";
            public static int MngrId;
            public static string MngrType = "EventManager";
        }
    }
}
