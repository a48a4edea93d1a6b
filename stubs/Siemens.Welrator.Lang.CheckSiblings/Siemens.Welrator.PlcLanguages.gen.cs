// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages
{
    public partial class ProjectVersionUtil
    {
        public static dynamic ToVersion(object compatibilityVersion) { throw new System.NotImplementedException(); }
    }

}
