// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.DTypes): only the members the parts call.
namespace Siemens.Welrator.Lang.DTypes
{
    public partial interface ICallPatcherFactory
    {
        global::Siemens.Automation.ObjectFrame.Extensions.ICallPatcher CreateCallPatcher(object codeBlock);
    }

}
