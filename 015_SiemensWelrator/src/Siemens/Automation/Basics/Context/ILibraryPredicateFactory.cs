// Own types of the part (Siemens.Automation.Basics.Context): only the members the parts call.
namespace Siemens.Automation.Basics.Context
{
    /// <summary>Makes the predicate that tells which system libraries serve a software target.</summary>
    public partial interface ILibraryPredicateFactory
    {
        global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.LibraryPredicate Create(global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget swTarget);
    }

}
