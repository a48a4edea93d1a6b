// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.PL.Interface): only the members the parts call.
namespace Siemens.Welrator.Lang.PL.Interface
{
    public partial interface ICorePersistenceDiagnostics
    {
        dynamic ProjectMeta { get; set; }
    }

}
