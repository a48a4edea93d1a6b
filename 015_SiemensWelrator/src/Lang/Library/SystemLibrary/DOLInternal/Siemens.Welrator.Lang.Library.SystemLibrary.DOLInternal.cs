// Own types of the part (Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal): only the members the parts call.
namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal
{
    public partial interface IDocumentLibraryServiceFactory
    {
        (global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.Result result, global::Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.IDocumentLibraryService service) Create();
    }

    public partial interface ILibraryDirectory
    {
        /// <summary>
        /// Export passes the file's name and a one-item path holding its library name, so each file
        /// lands in its library's folder. The result returned is merged into Export's result.
        /// </summary>
        Result WriteFile(string name, global::System.Collections.Generic.IReadOnlyList<string> relativePath, string content);
        /// <summary>
        /// Feeds both the hash Export stores and the validated import. ComputeHash sorts the files
        /// ordinally by library, then by name, so the order returned here leaves the hash
        /// unchanged. It does set the order in which files are imported and versions added.
        /// </summary>
        global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased.ILibraryFile> GetAllFiles();
    }

    public partial interface ILibraryElementPredicate
    {
        /// <summary>
        /// Asked once per version of each element. An element with no matching version is dropped
        /// from what a target sees.
        /// </summary>
        bool Matches(global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.ISystemLibraryElement element, global::Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel.ISystemLibraryElementVersion version);
    }

    public partial interface ILibraryVersionProvider
    {
        /// <summary>
        /// A null predicate means the target uses no version of this library, and GetElements then
        /// yields no elements.
        /// </summary>
        ILibraryElementPredicate GetElementPredicate(global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget target, string libraryName);
        /// <summary>
        /// The provider subscribes in its constructor and answers each change by comparing the
        /// elements under the previous and current predicates.
        /// </summary>
        event System.EventHandler<LibraryVersionChangedEventArgs> LibraryVersionChanged;
    }

    public partial interface ISystemLibraryElementSelectionService : global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.ILibraryVersionProvider
    {
    }

    /// <summary>
    /// A change of a target's library version is reported with SystemLibraryServerUpdated.
    /// </summary>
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
        /// <summary>
        /// action is unboxed to LibraryChangedAction, so null or a value of an unrelated type
        /// throws here.
        /// </summary>
        public LibraryTargetResetEventArgs(global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget target, object action) { Target = target; Action = (LibraryChangedAction)action; }
        public global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget Target { get; private set; }
        public LibraryChangedAction Action { get; private set; }
    }

    public partial class LibraryVersionChangedEventArgs : System.EventArgs
    {
        public LibraryVersionChangedEventArgs(global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget target, string libraryName, object previousVersion, object currentVersion, object action)
        {
            // Both versions are cast to ILibraryElementPredicate, and a null stays null. With a
            // null previous predicate, every element under the current one is reported as added.
            Target = target; LibraryName = libraryName; PreviousVersion = (ILibraryElementPredicate)previousVersion; CurrentVersion = (ILibraryElementPredicate)currentVersion; Action = (LibraryChangedAction)action;
        }
        public global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget Target { get; private set; }
        public string LibraryName { get; private set; }
        public ILibraryElementPredicate PreviousVersion { get; private set; }
        public ILibraryElementPredicate CurrentVersion { get; private set; }
        public LibraryChangedAction Action { get; private set; }
    }

    /// <summary>The messages of a library operation: informations and errors, in the order they were added.</summary>
    public partial class Result
    {
        private readonly global::System.Collections.Generic.List<string> m_Errors = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// Only errors decide HasErrors. Informations, such as Import's note on a file that is not
        /// .xml, leave an operation successful.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> m_Informations = new global::System.Collections.Generic.List<string>();

        public static Result CreateEmpty() { return new Result(); }
        public static Result CreateInformation(string message) { var result = new Result(); result.m_Informations.Add(message); return result; }
        public static Result CreateError(string message) { var result = new Result(); result.AddError(message); return result; }
        /// <summary>
        /// When this is true, GetLibraries throws InvalidOperationException with the errors joined
        /// by line breaks.
        /// </summary>
        public bool HasErrors { get { return m_Errors.Count > 0; } }
        public global::System.Collections.Generic.IReadOnlyList<string> Errors { get { return m_Errors; } }
        public global::System.Collections.Generic.IReadOnlyList<string> Informations { get { return m_Informations; } }
        /// <summary>Takes the messages of the other result into this one and returns this one.</summary>
        public Result Add(Result other) { m_Errors.AddRange(other.m_Errors); m_Informations.AddRange(other.m_Informations); return this; }
        public void AddError(string message) { m_Errors.Add(message); }
    }

}
