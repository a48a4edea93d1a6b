// Stand-in: Siemens.Automation.OnlineAccess.OnlineInterface.Custom, only the members part 011 uses.
namespace Siemens.Automation.OnlineAccess.OnlineInterface.Custom
{
    public partial interface IOamBoardExtensionProvider
    {
    }
    public partial interface IOamConfigurationExtensionProvider
    {
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfigurationExtension> ScanConfigurationExtensions(string extensionId, global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamLocalBoard context);
    }
    public partial interface IOamConnectionExtensionProvider
    {
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConnectionExtension CreateConnectionExtension(string extensionId, global::Siemens.Automation.OnlineAccess.OnlineInterface.INode context);
    }
}
