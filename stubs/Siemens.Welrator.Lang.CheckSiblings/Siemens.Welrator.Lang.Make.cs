// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Make): only the members the parts call.
namespace Siemens.Welrator.Lang.Make
{
    public partial class MakeLevel
    {
        public static object ExternalInternalChanged { get; set; }
        public static object ExternalInterfaceChanged { get; set; }
        public static object ExternalCodeChanged { get; set; }
        public static object ExternalRecompileOnly { get; set; }
        public static object ExternalRebuild { get; set; }
        // Flags of the make level a block reached.
        public static dynamic None { get; set; } = 0;
        public static dynamic CallStructure { get; set; } = 1;
        public static dynamic InterfaceSourceAvailable { get; set; } = 2;
    }

    public partial class MakeUtilities
    {
        /// <summary>Sets whether the make checks a block's externals (kept with the block); tells the value it had.</summary>
        public static bool SetCheckExternals(object coreObject, bool arg1)
        {
            var block = (global::Siemens.Automation.ObjectFrame.ICoreObject)coreObject;
            bool old = block.GetExpandoAttribute<bool>("CheckExternals");
            block.SetExpandoAttribute("CheckExternals", arg1);
            return old;
        }
        /// <summary>Sets or clears make level flags of a block (kept with the block).</summary>
        public static void SetMakeLevel(global::Siemens.Automation.ObjectFrame.ICoreObject partInProject, object interfaceSourceAvailable, bool arg2)
        {
            int level = partInProject.GetExpandoAttribute<int>("MakeLevel"), flags = System.Convert.ToInt32(interfaceSourceAvailable);
            partInProject.SetExpandoAttribute("MakeLevel", arg2 ? level | flags : level & ~flags);
        }
    }

}
