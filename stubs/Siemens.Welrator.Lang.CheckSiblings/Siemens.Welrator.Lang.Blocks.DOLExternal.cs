// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Blocks.DOLExternal): only the members the parts call.
namespace Siemens.Welrator.Lang.Blocks.DOLExternal
{
    public partial class BlockKind
    {
        public static dynamic LibraryType { get; set; }
        public static dynamic Fb { get; set; }
        public static dynamic Fc { get; set; }
    }

    public partial class SplFolder
    {
        public static global::Siemens.Welrator.Lang.Blocks.DOLExternal.SplFolder ProgramResources { get; set; }
        public static global::Siemens.Welrator.Lang.Blocks.DOLExternal.SplFolder TechnologicalParams { get; set; }
        public static global::Siemens.Welrator.Lang.Blocks.DOLExternal.SplFolder Types { get; set; }
    }

    public partial class TimestampConverter
    {
        /// <summary>The time id of a time stamp (as a block's interface-modified id holds it): its ticks.</summary>
        public static long DateTimeToTimeId(global::System.DateTime interfaceModified) { return interfaceModified.Ticks; }
    }

}
