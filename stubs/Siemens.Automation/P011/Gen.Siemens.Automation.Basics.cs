// Stand-in (generated from the callers in part 011): Siemens.Automation.Basics, only the members part 011 uses.
namespace Siemens.Automation.Basics
{
    public partial class CommandResult
    {
        public CommandResult(object returnCode, object arg1, global::Siemens.Automation.CommonServices.IMessageCell messageCell) { }
        public virtual object ReturnValue { get; set; }
    }
    public partial interface ICommand
    {
    }
    public partial interface ICommandProcessor
    {
    }
    public partial interface ICommandTarget
    {
    }
    public partial interface IDlc
    {
    }
    public partial class ImageResource
    {
        public ImageResource(global::System.Reflection.Assembly assembly, string fullName, string arg2) { }
    }
    public partial interface IProjectManager
    {
        object CurrentCoreContextHandler { get; }
        string CurrentProjectPath { get; }
    }
    public partial interface IViewFrame
    {
        object GetService(global::System.Type arg0);
        void Activate(bool arg0);
    }
    public partial interface IWorkingContextProvider
    {
        global::Siemens.Automation.Basics.IWorkingContext WorkingContext { get; }
    }
    public partial class MultiLanguageString
    {
        public MultiLanguageString(string arg0, global::System.Type arg1) { }
    }
    public partial class MultilingualText
    {
    }
    public partial class MultilingualTextFactory
    {
        public static object CreateResourceBased(string arg0, global::System.Type arg1) { return default; }
        public static global::Siemens.Automation.Basics.MultilingualText CreateResourceBased(string arg0, global::System.Type arg1, global::Siemens.Automation.Basics.MultilingualText arg2) { return default; }
    }
    public partial class NameObjectCollection
    {
        public virtual object AllKeys { get; set; }
    }
    public partial class ServiceProviderHelper
    {
        public static object AccessService<T>(object coreObject) { return default; }
    }
    public partial class WorkingContext
    {
        public static object ApplicationWorkingContextInBusinessLogic { get; set; }
    }
}
