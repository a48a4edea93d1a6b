// Missing own types (Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel
{
    public partial interface IHashStore
    {
        void StoreHashValue(byte[] hashValue);
    }

    public partial interface IHashValidator
    {
        bool IsEqualToStoredHash(byte[] hash, bool libraryContainsFiles);
    }

    public partial interface ISystemLibraryElement
    {
        string GetFullyQualifiedName();
        dynamic EntityName { get; set; }
        string Namespace { get; set; }
        dynamic Versions { get; set; }
    }

    public partial class LibraryPredicate
    {
        public virtual bool Matches(global::Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.ILibrary library) { throw new System.NotImplementedException(); }
        public static global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.LibraryPredicate AlwaysMatches { get; set; }
        public static global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.LibraryPredicate NeverMatches { get; set; }
    }

}
