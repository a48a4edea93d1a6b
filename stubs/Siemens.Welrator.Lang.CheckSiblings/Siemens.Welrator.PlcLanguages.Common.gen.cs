// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Common): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Common
{
    public partial class GuiNodeExtensions
    {
        public static global::Siemens.Automation.Basics.MultiLanguageString GetResourceText(string toolTipResId, string stringResourceAssembly, string stringResourceName, bool arg3) { throw new System.NotImplementedException(); }
    }

}
