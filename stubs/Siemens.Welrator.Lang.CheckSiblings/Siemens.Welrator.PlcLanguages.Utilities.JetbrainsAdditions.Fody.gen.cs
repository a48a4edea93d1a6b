// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Utilities.JetbrainsAdditions.Fody): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Utilities.JetbrainsAdditions.Fody
{
    public partial interface IUnitElementAttributes
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject BelongsToUnit { get; set; }
    }

    public partial class TechnologicalDataBlockData
    {
        public static dynamic FullName { get; set; }
        public static object TypeId { get; set; }
    }

    public partial class VarTableForceData
    {
        public static object TypeId { get; set; }
    }

}
