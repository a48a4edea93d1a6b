// Own types of the part (Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo): only the members the parts call.
namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo
{
    public partial interface IDocumentLibraryElementsInfoProvider
    {
        /// <summary>
        /// The implementation keeps the libraries the target's predicate matches and cuts each
        /// element down to the versions the target admits. It drops elements left with no version,
        /// then filters by kind and returns a list built at call time.
        /// </summary>
        global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.ISystemLibraryElement> GetSystemLibraryElements(global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget swTarget, LibraryElementKind kind);
        /// <summary>
        /// Casts the business logic of the element's first version to T. T must therefore match the
        /// stored object, which Import sets to the parsed type, or the cast throws.
        /// </summary>
        T GetBusinessLogic<T>(global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.ISystemLibraryElement systemLibraryElement);
        event System.EventHandler<global::Siemens.Automation.Basics.Extensions.LibraryElementChangeEventArgs> Changed;
    }

    /// <summary>
    /// Import parses each type's kind text against these names with Enum.TryParse, and a kind
    /// naming none of them rejects the whole file.
    /// </summary>
    public enum LibraryElementKind
    {
        UDT,
        NamedValueType,
    }

}
