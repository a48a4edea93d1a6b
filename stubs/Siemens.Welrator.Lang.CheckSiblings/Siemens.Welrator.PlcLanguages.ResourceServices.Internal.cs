// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.ResourceServices.Internal): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.ResourceServices.Internal
{
    public partial class ProjectProfileChangedEventArgs : System.EventArgs
    {
        public ProjectProfileChangedEventArgs(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, bool doNotification) { ControllerTarget = controllerTarget; DoNotification = doNotification; }
        public global::Siemens.Automation.ObjectFrame.ICoreObject ControllerTarget { get; private set; }
        public bool DoNotification { get; private set; }
    }

}
