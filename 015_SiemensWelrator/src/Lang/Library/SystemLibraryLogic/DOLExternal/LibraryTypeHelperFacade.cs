// Own types of the part (Siemens.Welrator.Lang.Library.SystemLibraryLogic.DOLExternal): only the members the parts call.
namespace Siemens.Welrator.Lang.Library.SystemLibraryLogic.DOLExternal
{
    public partial class LibraryTypeHelperFacade
    {
        public static dynamic Instance { get; set; }
    }

}
