// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.ProgUnit): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Model.ProgUnit
{
    public partial class UnitData
    {
        public static object FullName { get; set; }
        public static dynamic TypeId { get; set; }
        public static dynamic Children { get; set; }
    }

}
