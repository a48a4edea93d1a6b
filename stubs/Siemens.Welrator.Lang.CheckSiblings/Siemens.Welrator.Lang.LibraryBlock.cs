// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.LibraryBlock): only the members the parts call.
namespace Siemens.Welrator.Lang.LibraryBlock
{
    public partial interface IIECPLSystemfolderService
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject GetSystemfolder(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, string systemFolderName);
    }

}
