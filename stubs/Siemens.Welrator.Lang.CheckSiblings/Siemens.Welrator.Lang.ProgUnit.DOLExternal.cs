// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.ProgUnit.DOLExternal): only the members the parts call.
namespace Siemens.Welrator.Lang.ProgUnit.DOLExternal
{
    public partial class ConsistencyMessageNumberB
    {
        public static int AdvProg_Unit_General_UnitIDIsNotValid { get; set; }
        public static int AdvProg_Unit_General_IsNotKnownFromUnitManger { get; set; }
        public static int AdvProg_Unit_General_ConsistencyBetweenCodeElementAndUnit { get; set; }
    }

}
