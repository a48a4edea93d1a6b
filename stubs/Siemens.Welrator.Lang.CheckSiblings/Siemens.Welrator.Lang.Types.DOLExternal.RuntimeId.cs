// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId): only the members the parts call.
namespace Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId
{
    public partial interface IUserDataType
    {
    }

    public partial class RId2
    {
        public static global::Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId.RId2 Undef { get; set; }
        public RId2(object blocktype, int arg1, ushort originalPartNumber, bool arg3, bool arg4, object noInternalElement) { }
        public RId2(uint rid) { }
    }

}
