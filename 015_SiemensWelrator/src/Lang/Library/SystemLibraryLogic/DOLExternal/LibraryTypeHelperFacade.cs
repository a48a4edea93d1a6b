// Missing own types (Siemens.Welrator.Lang.Library.SystemLibraryLogic.DOLExternal): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Library.SystemLibraryLogic.DOLExternal
{
    public partial class LibraryTypeHelperFacade
    {
        public static dynamic Instance { get; set; }
    }

}
