// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Utilities.XmlUtilities): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Utilities.XmlUtilities
{
    public partial interface IFolderService
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject GetAppropriateFolder(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, global::Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo codeBlockType, bool arg2);
        dynamic GetAppropriateFolder(global::Siemens.Automation.ObjectFrame.ICoreObject scope, dynamic arg1);
    }

}
