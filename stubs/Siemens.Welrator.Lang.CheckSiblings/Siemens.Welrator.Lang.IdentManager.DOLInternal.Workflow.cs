// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow
{
    public partial interface IIdentManager
    {
        IdentManagerExternalContext ExternalContext { get; set; }
        global::System.IDisposable Register(object writeReadable);
        global::System.Collections.IEnumerable GetIdentsByType(global::System.Type iInstruction, bool arg1, object instance);
        global::Siemens.Automation.Basics.IWorkingContext WorkingContext { get; set; }
    }

}
