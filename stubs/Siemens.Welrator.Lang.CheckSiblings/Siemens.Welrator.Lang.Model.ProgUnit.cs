// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.ProgUnit): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.ProgUnit
{
    public partial class UnitData
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.ProgUnit.UnitData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3022);
        public static dynamic Children { get; set; }
    }

}
