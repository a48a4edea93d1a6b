// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages
{
    public partial class ProjectVersionUtil
    {
        /// <summary>The engineering version a compatibility version stands for (the stand-in PLC keeps its compatibility version as that version).</summary>
        public static global::System.Version ToVersion(object compatibilityVersion) { return (global::System.Version)compatibilityVersion; }
    }

}
