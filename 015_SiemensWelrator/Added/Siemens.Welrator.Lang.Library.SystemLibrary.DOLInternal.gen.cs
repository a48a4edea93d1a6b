// Missing own types (Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal
{
    public partial interface IDocumentLibraryServiceFactory
    {
        (global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.Result result, global::Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.IDocumentLibraryService service) Create();
    }

    public partial interface ILibraryDirectory
    {
    }

    public partial interface ILibraryElementPredicate
    {
        bool Matches(global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.ISystemLibraryElement element, global::Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel.ISystemLibraryElementVersion version);
    }

    public partial interface ILibraryVersionProvider
    {
    }

    public partial interface ISystemLibraryElementSelectionService : global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.ILibraryVersionProvider
    {
    }

    public enum LibraryChangedAction
    {
        None,
        ChangesTypeLibrary,
        Updated,
        SystemLibraryServerUpdated,
        Modify,
        Remove,
    }

    public partial class LibraryTargetDeletedEventArgs : System.EventArgs
    {
        public LibraryTargetDeletedEventArgs(object id) { }
        public LibraryTargetDeletedEventArgs(global::Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.DataService.ISwTargetId id) { }
    }

    public partial class LibraryTargetResetEventArgs : System.EventArgs
    {
        public LibraryTargetResetEventArgs(global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget target, object action) { Target = target; Action = (LibraryChangedAction)action; }
        public global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget Target { get; private set; }
        public LibraryChangedAction Action { get; private set; }
    }

    public partial class LibraryVersionChangedEventArgs : System.EventArgs
    {
        public LibraryVersionChangedEventArgs(global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget target, string libraryName, object previousVersion, object currentVersion, object action)
        {
            Target = target; LibraryName = libraryName; PreviousVersion = (ILibraryElementPredicate)previousVersion; CurrentVersion = (ILibraryElementPredicate)currentVersion; Action = (LibraryChangedAction)action;
        }
        public global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget Target { get; private set; }
        public string LibraryName { get; private set; }
        public ILibraryElementPredicate PreviousVersion { get; private set; }
        public ILibraryElementPredicate CurrentVersion { get; private set; }
        public LibraryChangedAction Action { get; private set; }
    }

    public partial class Result
    {
        public static dynamic CreateEmpty() { throw new System.NotImplementedException(); }
        public static dynamic CreateInformation(string fullName) { throw new System.NotImplementedException(); }
        public static dynamic CreateError(string fullName) { throw new System.NotImplementedException(); }
        public bool HasErrors { get; set; }
        public dynamic Add(object libraryFile) { throw new System.NotImplementedException(); }
        public void AddError(string arg0) { throw new System.NotImplementedException(); }
    }

}
