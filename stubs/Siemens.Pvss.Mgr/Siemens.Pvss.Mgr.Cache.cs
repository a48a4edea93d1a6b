// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Cache); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Cache
{
    public unsafe partial class Dict1FunctionId : System.Collections.Generic.Dictionary<string,Siemens.Gms.Mgr.Func.FunctionId> { }
    public unsafe partial class Dict1GenConfig : System.Collections.Generic.Dictionary<string,Siemens.Pvss.Types.GenConfig> { }
}
