// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Platform.DoL): only the members the parts call.
namespace Siemens.Welrator.Lang.Platform.DoL
{
    public partial interface IInstructionInternal
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject GetLinkedLibraryProxy();
    }

}
