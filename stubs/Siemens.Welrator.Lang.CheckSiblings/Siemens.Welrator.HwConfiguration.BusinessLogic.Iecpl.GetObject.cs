// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl.GetObject): only the members the parts call.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl.GetObject
{
    public partial class InterfaceEditorType
    {
        public static int Text { get; set; }
    }

}
