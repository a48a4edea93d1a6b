// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.ComponentFramework.Session): only the members the parts call.
namespace Siemens.Welrator.ComponentFramework.Session
{
    public partial class OpenProjectParams
    {
        public OpenProjectParams(string projPath) { ProjectPath = projPath; }
        public string ProjectPath { get; private set; }
        public dynamic Access { get; set; }
        public bool Silent { get; set; }
    }

}
