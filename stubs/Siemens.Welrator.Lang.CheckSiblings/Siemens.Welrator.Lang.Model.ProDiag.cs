// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.ProDiag): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.ProDiag
{
    public partial class BlockInstSupervisionContainerData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3026);
        public static string FullName { get; set; }
    }

    public partial class SupervisionContainerData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3025);
        public static string FullName { get; set; }
    }

}
