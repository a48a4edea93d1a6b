// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Utilities.JetbrainsAdditions.Fody): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Utilities.JetbrainsAdditions.Fody
{
    public partial interface IUnitElementAttributes
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject BelongsToUnit { get; set; }
    }

    public partial class TechnologicalDataBlockData
    {
        public const string FullName = "Siemens.Welrator.PlcLanguages.Utilities.JetbrainsAdditions.Fody.TechnologicalDataBlockData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3027);
    }

    public partial class VarTableForceData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3028);
    }

}
