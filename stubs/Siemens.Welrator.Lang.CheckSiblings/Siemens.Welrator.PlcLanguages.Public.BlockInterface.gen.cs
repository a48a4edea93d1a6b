// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Public.BlockInterface): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Public.BlockInterface
{
    public partial class ViewElements
    {
        public static dynamic Both { get; set; }
        public static dynamic GenericAccessPath { get; set; }
        public static dynamic DataElementView { get; set; }
        public static dynamic MemberViewDiagnosisHint { get; set; }
    }

}
