// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Public.BlockInterface): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Public.BlockInterface
{
    public partial class ViewElements
    {
        public static dynamic Both { get; set; }
        // Flags of the elements a member view shows.
        public static dynamic GenericAccessPath { get; set; } = 1;
        public static dynamic DataElementView { get; set; } = 2;
        public static dynamic MemberViewDiagnosisHint { get; set; } = 4;
    }

}
