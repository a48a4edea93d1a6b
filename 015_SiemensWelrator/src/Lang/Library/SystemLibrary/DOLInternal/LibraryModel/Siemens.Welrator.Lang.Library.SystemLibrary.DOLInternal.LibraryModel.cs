// Own types of the part (Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel): only the members the parts call.
namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel
{
    public partial interface IHashStore
    {
        /// <summary>
        /// Export calls this once, after writing every file, with the SHA-256 of whatever
        /// GetAllFiles then returns, not only the files just written.
        /// </summary>
        void StoreHashValue(byte[] hashValue);
    }

    public partial interface IHashValidator
    {
        /// <summary>
        /// ImportAndValidateConsistency passes the hash of the directory's files and whether it
        /// holds any. On false nothing is imported and one error is returned.
        /// </summary>
        bool IsEqualToStoredHash(byte[] hash, bool libraryContainsFiles);
    }

    public partial interface ISystemLibraryElement
    {
        /// <summary>
        /// The implementation gives Namespace.EntityName, or EntityName alone when the namespace is
        /// null or empty: "Lib" and "Type" give "Lib.Type". Import matches type ids against this.
        /// </summary>
        string GetFullyQualifiedName();
        string EntityName { get; }
        string Namespace { get; }
        global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel.ISystemLibraryElementVersion> Versions { get; }
    }

    public partial class LibraryPredicate
    {
        /// <summary>
        /// Fixed answer of the two shared instances. A subclass made through the protected
        /// constructor keeps false here and must override Matches to answer otherwise.
        /// </summary>
        private readonly bool m_Matches;
        protected LibraryPredicate() { }
        private LibraryPredicate(bool matches) { m_Matches = matches; }
        public virtual bool Matches(global::Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.ILibrary library) { return m_Matches; }
        public static LibraryPredicate AlwaysMatches { get; } = new LibraryPredicate(true);
        public static LibraryPredicate NeverMatches { get; } = new LibraryPredicate(false);
    }

}
