// Stand-in for the engineering host framework (Siemens.Automation.Basics.Extensions): only the members the parts call. // stubgen
namespace Siemens.Automation.Basics.Extensions
{
    public partial class LibraryElementChangeEventArgs : System.EventArgs
    {
        public dynamic SwTarget { get; set; }
        public dynamic AddedSystemLibraryElements { get; set; }
        public dynamic RemovedSystemLibraryElements { get; set; }
        public dynamic Action { get; set; }
    }

}
