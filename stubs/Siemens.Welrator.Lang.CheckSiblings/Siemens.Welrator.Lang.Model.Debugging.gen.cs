// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.Debugging): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Model.Debugging
{
    public partial class VarTableData
    {
        public static object FullName { get; set; }
        public static dynamic TypeId { get; set; }
    }

}
