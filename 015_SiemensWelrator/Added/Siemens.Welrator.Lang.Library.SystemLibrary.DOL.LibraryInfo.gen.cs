// Missing own types (Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo
{
    public partial interface IDocumentLibraryElementsInfoProvider
    {
        dynamic GetSystemLibraryElements(global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget swTarget, object uDT);
        T GetBusinessLogic<T>(object systemLibraryElement);
        event System.EventHandler<global::Siemens.Automation.Basics.Extensions.LibraryElementChangeEventArgs> Changed;
    }

    public partial class LibraryElementKind
    {
        public static dynamic UDT { get; set; }
        public static dynamic NamedValueType { get; set; }
    }

}
