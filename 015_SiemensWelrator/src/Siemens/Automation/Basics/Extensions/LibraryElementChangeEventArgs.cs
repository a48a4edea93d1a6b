// Own types of the part (Siemens.Automation.Basics.Extensions): only the members the parts call.
namespace Siemens.Automation.Basics.Extensions
{
    /// <summary>The library elements a software target gains and loses by a change of the system library.</summary>
    public partial class LibraryElementChangeEventArgs : System.EventArgs
    {
        public global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget SwTarget { get; set; }
        public global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.ISystemLibraryElement> AddedSystemLibraryElements { get; set; }
        public global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.ISystemLibraryElement> RemovedSystemLibraryElements { get; set; }
        public global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryChangedAction Action { get; set; }
    }

}
