// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Bootstrap): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Bootstrap
{
    public partial interface ICompileCommandExtension
    {
        bool CompileIsRunning { get; set; }
    }

}
