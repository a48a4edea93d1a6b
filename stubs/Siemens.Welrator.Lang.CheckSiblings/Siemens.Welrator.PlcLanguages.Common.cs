// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Common): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Common
{
    public partial class GuiNodeExtensions
    {
        /// <summary>The text of the resource id in the named resource of the assembly (none without an id).</summary>
        public static global::Siemens.Automation.Basics.MultiLanguageString GetResourceText(string toolTipResId, string stringResourceAssembly, string stringResourceName, bool arg3) { return string.IsNullOrEmpty(toolTipResId) ? null : new global::Siemens.Automation.Basics.MultiLanguageString(toolTipResId, stringResourceAssembly, stringResourceName); }
    }

}
