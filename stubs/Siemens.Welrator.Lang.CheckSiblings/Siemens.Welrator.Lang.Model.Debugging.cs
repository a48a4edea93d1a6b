// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.Debugging): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.Debugging
{
    public partial class VarTableData
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Debugging.VarTableData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3019);
    }

}
