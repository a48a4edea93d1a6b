// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.ProDiag): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Model.ProDiag
{
    public partial class BlockInstSupervisionContainerData
    {
        public static dynamic TypeId { get; set; }
        public static string FullName { get; set; }
    }

    public partial class SupervisionContainerData
    {
        public static dynamic TypeId { get; set; }
        public static string FullName { get; set; }
    }

}
